/*
 * Wraps the platform's native activity spinner: Awake applies the Android style set in the
 * Inspector, Show starts the spinner from a coroutine, and Hide stops it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IndicatorController : MonoBehaviour {

    [SerializeField]
    private AndroidActivityIndicatorStyle _androidStyle;

    private void Awake()
    {
        Handheld.SetActivityIndicatorStyle(_androidStyle);
    }

    public void Show() {
        StartCoroutine(StartActivityIndicator ());
    }

    IEnumerator StartActivityIndicator() {

        Handheld.StartActivityIndicator ();
        yield return new WaitForSeconds (0);
    }

    public void Hide() {
        Handheld.StopActivityIndicator();
    }
}
