/*
 * Pushes the projectile downward once at start; it survives trigger contact only with an object
 * named exactly playerName.
 */
using UnityEngine;

public class Bullet1 : MonoBehaviour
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
