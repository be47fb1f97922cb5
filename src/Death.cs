using UnityEngine;

public class Death : MonoBehaviour
{
    GameObject Blueman;
    // Start is called before the first frame update
    void Start()
    {
        // Assumes this collider object is a child of the player; the parent must carry
        // MovementBoi.
        Blueman = gameObject.transform.parent.gameObject;
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Sets isDead only while touching spikes; exit clears it, so death lasts as long as
        // contact.
        if(collision.collider.tag == "Spikes")
        {
            Blueman.GetComponent<MovementBoi>().isDead = true;
        }
    }
    private void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.collider.tag == "Spikes")
        {
            Blueman.GetComponent<MovementBoi>().isDead = false;
        }
    }
}
