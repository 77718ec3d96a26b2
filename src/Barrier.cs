/*
 * On start, spawns one randomly chosen prefab from barriers at this object's position with no
 * rotation.
 */
using UnityEngine;


public class Barrier : MonoBehaviour
{
    public GameObject[] barriers;
    void Start()
    {
        int toSpawn = Random.Range(0, barriers.Length);
        Instantiate(barriers[toSpawn], transform.position, Quaternion.identity);
    }
}
