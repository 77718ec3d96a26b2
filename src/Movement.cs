/*
 * Scrolls the object toward negative z at speed units per second, then jumps Road and Ditch tagged
 * objects forward once they pass a limit set for each tag.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{
    public float speed = 10f;

    void Update()
    {
        transform.position += new Vector3(0, 0, -speed * Time.deltaTime);

        if (transform.position.z <= -30 && gameObject.tag == "Road")
            transform.position += new Vector3(0, 0, transform.position.z + 180);
        if (transform.position.z <= -125 && gameObject.tag == "Ditch")
            transform.position += new Vector3(0, 0, transform.position.z + 565);
    }
}
