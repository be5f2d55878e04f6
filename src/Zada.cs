/*
 * Each handler opens an external web page, one of them a store listing, and then loads scene index
 * level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Zada : MonoBehaviour {

    public int level = 0;

    public void OnClickNextVK()
    {
        Application.OpenURL("http://vk.com/examplestudio");
        SceneManager.LoadScene(level);
    }

    public void OnClickNextPM()
    {
        Application.OpenURL("http://play.google.com/store/apps/details?id=com.ExampleStudio.ExtraButton");
        SceneManager.LoadScene(level);
    }
}
