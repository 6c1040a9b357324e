/*
 * Pushes the projectile upward once at start and destroys it on any trigger contact with an object
 * whose name differs from playerName.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{

    public Rigidbody2D rb;
    public string playerName;

    public float speed = 20f;

    void Start()
    {

        rb.AddForce(Vector2.up * speed);

    }
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.name != playerName)
        {
            Destroy(gameObject);
        }
    }

}
