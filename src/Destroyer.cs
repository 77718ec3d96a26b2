/*
 * Counts lifeTime down by frame time and destroys its own GameObject once the value drops below
 * zero.
 */
using UnityEngine;

public class Destroyer : MonoBehaviour
{
    public float lifeTime;


    void Update()
    {
        if (lifeTime >= 0)
            lifeTime -= Time.deltaTime;
        else
            Destroy(gameObject);
    }
}
