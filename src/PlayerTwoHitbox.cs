/*
 * Copies tf's position onto this object, clamped to x -2.25..2.25 and y 1..4, but only when tf
 * leaves that box; inside it, this object is not moved.
 */
using UnityEngine;

public class PlayerTwoHitbox : MonoBehaviour
{
    public Transform tf;

    void Update()
    {
        if(tf.position.x < -2.25)
        {
            Vector3 pos = tf.position;
            pos.x = -2.25f;
            transform.position = pos;
        }
        if(tf.position.x > 2.25)
        {
            Vector3 pos = tf.position;
            pos.x = 2.25f;
            transform.position = pos;
        }
        // The y branches clamp x too, and later writes win: tf at (-3, 5) ends as (-2.25, 4).
        if (tf.position.y < 1)
        {
            Vector3 pos = tf.position;
            pos.x = Mathf.Clamp(pos.x, -2.25f, 2.25f);
            pos.y = 1f;
            transform.position = pos;
        }
        if (tf.position.y > 4)
        {
            Vector3 pos = tf.position;
            pos.x = Mathf.Clamp(pos.x, -2.25f, 2.25f);
            pos.y = 4f;
            transform.position = pos;
        }
    }
}
