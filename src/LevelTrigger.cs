/*
 * Loads scene index level as soon as a collider tagged "Play" enters this object's 2D trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelTrigger : MonoBehaviour {

    public int level = 0;

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Play")
        {SceneManager.LoadScene(level);
        }
    }
}
