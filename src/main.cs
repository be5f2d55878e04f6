/*
 * Acts as a pressable sprite. Pressing shrinks it from scale 40 to 38 and sets opposite speed and
 * chekPos values (-4/-120 and 4/120) on the scroll components of LeftTarget and RightTarget.
 * Releasing restores the scale, and a completed click plays the shared click sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class main : MonoBehaviour {
    public GameObject LeftTarget;
    public GameObject RightTarget;
    void OnMouseDown()
    {
        // The two-argument Vector3 constructor sets z to 0.
        this.transform.localScale = new Vector3(38, 38);
        this.LeftTarget.GetComponent<scroll>().speed = -4;
        LeftTarget.GetComponent<scroll>().chekPos = -120;
        RightTarget.GetComponent<scroll>().speed = 4;
        RightTarget.GetComponent<scroll>().chekPos = 120;
    }

    void OnMouseUp()
    {
        this.transform.localScale = new Vector3(40, 40);
    }

    void OnMouseUpAsButton()
    {
        GameObject.Find("Click Audio").GetComponent<AudioSource>().Play();

        switch (this.gameObject.name)
        {
            case "Play":
                break;
        }

    }
}
