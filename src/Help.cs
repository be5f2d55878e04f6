/*
 * Drives a help panel backed by ads. At start it requests a fixed URL and shows OnlineHelpObject
 * if any response headers arrived, otherwise knfake. OpenHelp shows an ad and swaps panel for
 * p_help when an ad is ready, and otherwise shows noInternet. Close hides all three panels, and
 * NextLvl loads scene index level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Help : MonoBehaviour {

    private string url = "http://google.com";
    private bool googleActive = false;
    public GameObject panel;
    public GameObject p_help;
    public GameObject noInternet;

    public GameObject OnlineHelpObject;
    public GameObject knfake;

    public int level = 0;

    void Update()
    {
        // Initialization is attempted every frame for as long as ads are supported.
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        }
    }

    IEnumerator Start()
    {
       yield return StartCoroutine(CheckInternet());
    }
    public IEnumerator CheckInternet()
    {
        WWW www = new WWW(url);
        yield return www;
        
        // Any received header counts as being online.
        if (www.responseHeaders.Count > 0){
            OnlineHelpObject.SetActive(true);
            knfake.SetActive(false);
        }
        else
        {
            OnlineHelpObject.SetActive(false);
            knfake.SetActive(true);
        }
    }

    public void helpp()
    {
        panel.SetActive(true);
    }

    public void OpenHelp()
    {
        // The help panel is revealed only together with an ad, so without a ready ad the user sees
        // noInternet instead.
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
            p_help.SetActive(true);
            panel.SetActive(false);
        }
        else
        {
            noInternet.SetActive(true);
        }
    }
    public void NoIntern()
    {
        noInternet.SetActive(true);
    }

    public void Close()
    {
        p_help.SetActive(false);
        panel.SetActive(false);
        noInternet.SetActive(false);
    }

    public void NextLvl()
    {
        SceneManager.LoadScene(level);
    }
}
