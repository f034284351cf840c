// Stands in for the game's video-ad wrapper and the ad service behind it (the code names no ad SDK):
// ready after Init; PlayAds shows nothing, prints one line, gives the reward (complete), then closes.
using System;
using UnityEngine;

public class AdsManager : MonoBehaviour
{
    protected bool _isReady;

    public void Init()
    {
        _isReady = true;
    }

    public bool CanPlay()
    {
        return _isReady;
    }

    public void PlayAds(bool isContinue, Action complete, Action close)
    {
        string kind = isContinue ? "continue" : "theater";
        if (!_isReady) {
            Debug.Log("Ads: " + kind + " video not ready: no reward");
            close();
            return;
        }
        Debug.Log("Ads: " + kind + " video watched (nothing shown): reward given");
        complete();
        close();
    }
}
