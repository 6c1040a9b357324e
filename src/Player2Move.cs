/*
 * Makes an object wander. It glides in a straight line to a random point within radius of where it
 * started, then picks the next point. Each leg takes 1 / speed seconds, 0.2 s at speed 5.
 */
using UnityEngine;

public class Player2Move : MonoBehaviour
{
    public float radius = 40;
    public float speed = 5;

    Vector2 basestartpoint = Vector2.zero;
    Vector2 destination = Vector2.zero;
    Vector2 start = Vector2.zero;
    float progress = 0;

    void Start()
    {
        start = transform.localPosition;
        basestartpoint = transform.localPosition;
        progress = 0;
        PickNewRandomDestination();
    }

    void Update()
    {
        bool isarrived = false;
        progress += speed * Time.deltaTime;
        if (progress >= 1)
        {
            progress = 1;
            isarrived = true;
        }
        transform.localPosition = (destination * progress) + (start * (1 - progress));
        if (isarrived)
        {
            start = destination;
            PickNewRandomDestination();
            progress = 0;
        }
    }

    void PickNewRandomDestination()
    {
        // Always relative to basestartpoint, so the object never drifts further than radius from
        // its first position.
        destination = (UnityEngine.Random.insideUnitCircle * radius) + basestartpoint;
    }

}
