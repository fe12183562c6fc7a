// Plain stand-ins for the ad services: each prints the request it gets; no ad is shown.
using System;
using UnityEngine;


public static class AlternateAdCall
{
    public static void CallInterstitialAd(string placement)
    {
        Console.WriteLine("ad: interstitial " + placement);
    }
}

/// <summary>
/// The component on the scene object named UnityAds, which takes the ShowUnityVideo message.
/// </summary>
public class UnityAds : MonoBehaviour
{
    void ShowUnityVideo()
    {
        Console.WriteLine("ad: unity video");
    }
}
