// Stand-in for the two ad SDK wrappers UIManager adds (rewarded ad, full-screen video ad).
// No ad SDK exists here: each call plays no ad and reports the ad as watched.
using System;
using UnityEngine;

public class ChuanShanJiaAd : MonoBehaviour
{
    public void LoadRewardAd(Action complete, Action<string> error)
    {
        complete?.Invoke();
    }
}

public class VideoAd : MonoBehaviour
{
    public void LoadFullScreenVideoAd(Action show, Action complete, Action<string> error)
    {
        complete?.Invoke();
    }
}
