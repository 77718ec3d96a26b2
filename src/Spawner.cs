/*
 * Every three seconds, spawns one randomly chosen prefab from barrierVariants at this object's
 * position.
 */
using UnityEngine;

public class Spawner : MonoBehaviour
{
    public GameObject[] barrierVariants;
    /// <summary>
    /// Starts at zero, so the first spawn happens on the first frame.
    /// </summary>
    private float timeBtwSpawn;

    void Update()
    {
        if (timeBtwSpawn <= 0)
        {
            int toSpawn = Random.Range(0, barrierVariants.Length);
            Instantiate(barrierVariants[toSpawn], transform.position, Quaternion.identity);
            timeBtwSpawn = 3;
        }
        else
        {
            timeBtwSpawn -= Time.deltaTime;
        }
    }
}
