/*
 * Moves this object to the cursor's world position while it is dragged; routing through Vector2
 * sets its z to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class screen : MonoBehaviour {

    void OnMouseDrag()
    {
        Vector2 position = Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
        this.gameObject.transform.position = position; 
    }
}
