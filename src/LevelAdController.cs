/*
 * Initializes ads at start and offers three button handlers that each play the shared click sound.
 * OnClickNextLVL loads scene index level directly, OnClickAd shows an ad when one is ready and
 * loads the scene only when none is, and NextAd loads the scene in both cases.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class LevelAdController : MonoBehaviour {

    public int level = 0;

    void Start()
    {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
    }

    public void OnClickNextLVL()
    {
        GameObject.Find("Click Audio").GetComponent<AudioSource>().Play();
        SceneManager.LoadScene(level);
    }

    public void OnClickAd()
    {
        GameObject.Find("Click Audio").GetComponent<AudioSource>().Play();

        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            SceneManager.LoadScene(level);
        }
    }

    public void NextAd()
    {
        GameObject.Find("Click Audio").GetComponent<AudioSource>().Play();
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
            // The scene load follows the Show call directly.
            SceneManager.LoadScene(level);
        }
        else
        {
            SceneManager.LoadScene(level);
        }
    }
}
