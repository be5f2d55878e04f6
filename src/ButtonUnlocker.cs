/*
 * When a collider tagged "Play" enters this object's 2D trigger, shows the click object and
 * enables NextButton; OnClickNext then plays the shared "Click Audio" sound and loads scene index
 * level.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonUnlocker : MonoBehaviour {

    public GameObject click;
    public Button NextButton;
    public int level=0;

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Play")
        {click.SetActive(true);
            NextButton.interactable = true;
        }
    }

    public void OnClickNext()
    {
        GameObject.Find("Click Audio").GetComponent<AudioSource>().Play();
        SceneManager.LoadScene(level);
    }
}
