using UnityEngine;

public class Grounded : MonoBehaviour
{
    GameObject Blueman;
    // Start is called before the first frame update
    void Start()
    {
        // Assumes this collider is a child of the player carrying MovementBoi.
        Blueman = gameObject.transform.parent.gameObject;
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.collider.tag == "Platform")
        {
            Blueman.GetComponent<MovementBoi>().isGrounded = true;
        }
    }
    private void OnCollisionExit2D(Collision2D collision)
    {
        // Any platform exit clears isGrounded, even if another platform is still touched.
        if (collision.collider.tag == "Platform")
        {
            Blueman.GetComponent<MovementBoi>().isGrounded = false;
        }
    }
}
