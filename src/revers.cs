/*
 * On mouse press, sets the scroll component on TargetObject to speed -5 and chekPos -100.
 */
using UnityEngine;

public class revers : MonoBehaviour {

    public GameObject TargetObject;

    void OnMouseDown()
    {
        this.TargetObject.GetComponent<scroll>().speed = -5;
        this.TargetObject.GetComponent<scroll>().chekPos = -100;
    }
}
