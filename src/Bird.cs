/*
 * Moves a bird left at a steady speed by physics while letting it pass through five assigned
 * platforms.
 */
using UnityEngine;

public class Bird : MonoBehaviour
{
    public GameObject Platform1;
    public GameObject Platform2;
    public GameObject Platform3;
    public GameObject Platform4;
    public GameObject Platform5;
    private Rigidbody2D m_Rigidbody;
    private float m_Speed;

    // Start is called before the first frame update
    void Start()
    {
        m_Rigidbody = GetComponent<Rigidbody2D>();
        // Each platform's collider is ignored against this bird's collider, so every platform
        // field must be assigned or Start stops here before the speed is set.
        Physics2D.IgnoreCollision(Platform1.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Platform2.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Platform3.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Platform4.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Platform5.GetComponent<Collider2D>(), GetComponent<Collider2D>());

        m_Speed = 40;
    }

    // Update is called once per frame
    void Update()
    {
        // Velocity is overwritten each frame, so gravity or hits leave no lasting change; at 40
        // the bird covers 40 units per second along its negative local x axis.
        m_Rigidbody.velocity = -transform.right * m_Speed;
    }
}
