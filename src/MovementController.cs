/*
 * Moves this object every frame by deltaPos scaled by speed and frame time. Each public method
 * sets one axis of deltaPos to -1, 0 or 1 and keeps the others, so x and y settings combine.
 */
using UnityEngine;

public class MovementController : MonoBehaviour {
    public float speed = 0;
    Vector3 deltaPos = Vector3.zero;

    void Update()
    {
        // Example: with speed 5 and deltaPos (1, 1, 0), the object moves 5 units per second along
        // both x and y.
        transform.position += deltaPos * speed * Time.deltaTime;
    }

    public void LeftRight()
    {
        deltaPos = new Vector3(0, deltaPos.y, deltaPos.z);
    }
    public void leftDown()
    {
        deltaPos = new Vector3(-1, deltaPos.y, deltaPos.z);
    }
    public void RightDown()
    {
        deltaPos = new Vector3(1, deltaPos.y, deltaPos.z);
    }
    public void DownUP()
    {
        deltaPos = new Vector3(deltaPos.x, 0, deltaPos.z);
    }
    public void UpDown()
    {
        deltaPos = new Vector3(deltaPos.x, 1, deltaPos.z);
    }
    public void DownDown()
    {
        deltaPos = new Vector3(deltaPos.x, -1, deltaPos.z);
    }
}
