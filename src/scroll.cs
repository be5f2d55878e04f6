using UnityEngine;

/// <summary>
/// Moves this object along x by speed each frame until it reaches chekPos; main and revers set both.
/// </summary>
public class scroll : MonoBehaviour {
    public float speed = 0;
    public float chekPos = 0;

    void Update()
    {
        Vector3 pos = transform.position;
        // Only while chekPos lies ahead in the direction of speed, and never past it.
        if ((chekPos - pos.x) * speed > 0)
        {
            pos.x += speed;
            if ((chekPos - pos.x) * speed < 0) pos.x = chekPos;
            transform.position = pos;
        }
    }
}
