/*
 * Toggles a door between two states. Open and Close each play the "doors_audio" sound and flip the
 * door images and the open/close buttons, so only the button that changes the state stays visible.
 * ConfirmButton is visible only after Open.
 */
using UnityEngine;

public class doors : MonoBehaviour {
    public GameObject door_open;
    public GameObject door_close;
    public GameObject open;
    public GameObject close;

    public GameObject ConfirmButton;

    public void Open()
    {
        GameObject.Find("doors_audio").GetComponent<AudioSource>().Play();
        ConfirmButton.SetActive(true);
        open.SetActive(false);
        close.SetActive(true);
        door_open.SetActive(true);
        door_close.SetActive(false);
    }

    public void Close()
    {
        GameObject.Find("doors_audio").GetComponent<AudioSource>().Play();
        ConfirmButton.SetActive(false);
        open.SetActive(true);
        close.SetActive(false);
        door_open.SetActive(false);
        door_close.SetActive(true);
    }
}
