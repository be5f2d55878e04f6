using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Both Unity callbacks are empty, so this component does nothing.
/// </summary>
public class AdsHolder : MonoBehaviour {
    void Start () {
        

    }
	
	// Update is called once per frame
	void Update () {
	}
}
