/*
 * Moves the player between lanes on key presses and glides it toward the chosen lane each frame.
 * Hitting a Barrier-tagged object destroys that object, plays the crash sound and shows the
 * caution text for three seconds. Update reads input and counts down the caution timer that
 * OnCollisionEnter sets.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerMovement : MonoBehaviour
{
    private Vector3 targetPos;
    public float speed;
    public Text caution;

    private float deltaMove = 3f;
    /// <summary>
    /// The limits are checked against the current x, so from x = 0 one right step reaches 3, which
    /// is past maxRight and blocks any further right step.
    /// </summary>
    private float maxLeft = -2f;
    private float maxRight = 2f;
    private float cautionLife;
    /// <summary>
    /// The minimum time in seconds between lane switches, reset to 0.15 after each switch.
    /// </summary>
    private float cooldown = 0.15f;

    private AudioSource crashAudio;
    private Animator animator;

    void Start()
    {
        // The target starts at the current position, so MoveTowards holds the player still until a
        // key is pressed.
        targetPos = transform.position;
        crashAudio = GetComponent<AudioSource>();
        animator = GetComponent<Animator>();
    }

    void Update()
    {
        cooldown -= Time.deltaTime;
        transform.position = Vector3.MoveTowards(transform.position, targetPos, speed * Time.deltaTime);

        // The new target is measured from the current x, not the old target, so a switch pressed
        // mid-glide is offset from wherever the player is; else-if allows at most one switch per
        // frame.
        if (Input.GetKeyDown(KeyCode.AltGr) && transform.position.x < maxRight && cooldown <= 0)
        {
            animator.SetTrigger("Right");
            targetPos = new Vector3(transform.position.x + deltaMove, transform.position.y, transform.position.z);
            cooldown = 0.15f;
        }
        else if (Input.GetKeyDown(KeyCode.LeftAlt) && transform.position.x > maxLeft && cooldown <= 0)
        {
            animator.SetTrigger("Left");
            targetPos = new Vector3(transform.position.x - deltaMove, transform.position.y, transform.position.z);
            cooldown = 0.15f;
        }

        // cautionLife starts at zero, so the text is hidden from the first frame until a collision
        // sets the timer.
        if (cautionLife <= 0)
        {
            caution.enabled = false;
        }
        else
        {
            cautionLife -= Time.deltaTime;
        }
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Barrier")
        {
            Destroy(collision.gameObject);
            caution.enabled = true;
            cautionLife = 3;
            crashAudio.Play();
        }
    }
}
