/*
 * Moves the player transform each frame by the Horizontal and Vertical input axes, scaled by speed
 * and frame time so speed is per second.
 */
using UnityEngine;

public class Player : MonoBehaviour
{

    public Transform player;
    public Joystick joystick;
    public float speed = 5f;


    void MoveCharacter(Vector2 direction)
    {
        player.Translate(direction * speed * Time.deltaTime);
    }

    void Update()
    {
        MoveCharacter(new Vector2(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical")));
    }
}
