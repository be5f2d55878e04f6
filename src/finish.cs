/*
 * Reveals ButtonToShow when a collider tagged "Play" enters this object's 2D trigger.
 */
using UnityEngine;

public class finish : MonoBehaviour {

    public GameObject ButtonToShow;

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Play")
        {
            ButtonToShow.SetActive(true);
        }
    }
}
