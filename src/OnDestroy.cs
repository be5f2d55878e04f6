/*
 * Keeps this object alive across scene loads by calling DontDestroyOnLoad on it at start.
 */
using UnityEngine;

public class OnDestroy : MonoBehaviour {

    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }

}
