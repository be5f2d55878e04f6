/*
 * Shows the default webcam feed as this renderer's main texture from start; StopCameraAndLoad
 * plays the shared click sound, stops the feed and loads scene index level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WebCamBackground : MonoBehaviour {
    WebCamTexture back;
    public int level = 0;

    void Start()
    {
        back = new WebCamTexture();
        GetComponent<Renderer>().material.mainTexture = back;
        back.Play();
    }

    public void StopCameraAndLoad()
    {
        GameObject.Find("Click Audio").GetComponent<AudioSource>().Play();
        back.Stop();
        SceneManager.LoadScene(level);
    }
}
