/*
 * Moves the player sideways from the horizontal input axis each frame, and reacts to the
 * isGrounded and isDead flags that the Grounded and Death collision handlers set.
 */
using UnityEngine;



public class MovementBoi : MonoBehaviour
{
    public bool isGrounded;
    public float moveSpeed = 5;
    public bool isDead;
    public GameObject Blueman;

    void Start()
    {
    }

    void Update()
    {
        Jump();
        Dead();

        Vector3 dir = new Vector3(Input.GetAxis("Horizontal"), 0, 0);
        transform.position += dir * Time.deltaTime * moveSpeed;
    }

    void Jump()
    {
        if (Input.GetButtonDown("Jump") && isGrounded)
        {
            // The upward impulse is applied once per button press, and only while a platform
            // contact has set isGrounded.
            gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 40f), ForceMode2D.Impulse);
        }
    }
    void Dead()
    {
        if (isDead)
        {
            // While isDead stays set, this repeats every frame.
            Blueman.transform.position = new Vector3(-15, -12, 0);
            Debug.Log("Git gut");
            GameObject.Find("Canvas").SendMessage("reset");
        }
    }
}
