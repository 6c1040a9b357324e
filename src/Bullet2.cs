/*
 * Pushes the projectile downward once at start and destroys it on trigger contact with any object
 * not named playerName.
 */
using UnityEngine;

public class Bullet2 : MonoBehaviour
{

    public Rigidbody2D rb;
    public string playerName;

    public float speed = 20f;

    void Start()
    {

        rb.AddForce(Vector2.down * speed);

    }
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.name != playerName)
        {
            Destroy(gameObject);
        }
    }

}
