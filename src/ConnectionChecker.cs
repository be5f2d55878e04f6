/*
 * On start, runs CheckInternet as a coroutine, which requests the fixed URL and waits until the
 * download finishes before it reads the response headers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ConnectionChecker : MonoBehaviour {

    private string url = "http://google.com";
    private bool googleActive = false;

    // Use this for initialization
    IEnumerator Start () {

            yield return StartCoroutine(CheckInternet());
	}

    IEnumerator CheckInternet()
    {
        WWW www = new WWW(url);
        yield return www;
        if (www.responseHeaders.Count > 0)
        {
        }

    }
}
