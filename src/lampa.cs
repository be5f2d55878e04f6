/*
 * Switches a lamp between two states, each change playing the "Lampa Audio" sound. LampaOn hides
 * lampa_on and OnIndicator, shows lampa_off, Off and panel, and disables LampButton. LampaOff
 * reverses each of these settings.
 */
using UnityEngine;
using UnityEngine.UI;

public class lampa : MonoBehaviour {

    public GameObject lampa_off;
    public GameObject lampa_on;
    public GameObject OnIndicator;
    public GameObject Off;
    public GameObject panel;
    public Button LampButton;

    public void LampaOn ()
    {
        GameObject.Find("Lampa Audio").GetComponent<AudioSource>().Play();
        LampButton.interactable = false;
        panel.SetActive(true);
        lampa_on.SetActive(false);
        OnIndicator.SetActive(false);
        lampa_off.SetActive(true);
        Off.SetActive(true); 
    }
    public void LampaOff()
    {
        GameObject.Find("Lampa Audio").GetComponent<AudioSource>().Play();
        LampButton.interactable = true;
        panel.SetActive(false);
        lampa_on.SetActive(true);
        OnIndicator.SetActive(true);
        lampa_off.SetActive(false);
        Off.SetActive(false);
    }
}
