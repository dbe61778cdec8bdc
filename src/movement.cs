/*
 * Slides the object back and forth along x or y, between where it starts and distance units
 * further on. Start fixes the range from the starting position. Update then recomputes the
 * coordinate from Time.time every frame instead of stepping from the last position. Any other
 * direction value leaves the object still.
 */
using System;
using UnityEngine;

[Serializable]
public class movement : MonoBehaviour
{
    public movement()
    {
        // These min and max values are replaced in Start when the direction is recognised.
        speed = 1;
        direction = "horizontal";
        distance = 5;
        min = 3f;
        max = 3f;
    }

    public virtual void Start()
    {
        if (direction == "horizontal")
        {
            min = transform.position.x;
            max = transform.position.x + distance;
        }
        else if (direction == "vertical")
        {
            min = transform.position.y;
            max = transform.position.y + distance;
        }
    }

    public virtual void Update()
    {
        var target = transform.position;
        if (direction == "horizontal")
        {
            // PingPong runs from 0 up to max-min and back again. With min 2, distance 5, speed 1
            // and time 7, it returns 3, so x is 5. Because it uses absolute time, the motion may
            // begin mid-cycle.
            var x = (Mathf.PingPong(Time.time * speed, max - min) + min);
            var y = transform.position.y;
            var current = transform.position;
            target = new Vector3(x, y, current.z);
        }
        else if (direction == "vertical")
        {
            var x = transform.position.x;
            var y = (Mathf.PingPong(Time.time * speed, max - min) + min);
            var current = transform.position;
            target = new Vector3(x, y, current.z);
        }
        transform.position = target;
    }

    public int speed;
    public string direction;
    public int distance;
    private float min;
    private float max;
}
