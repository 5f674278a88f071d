// Stand-ins for the ad SDKs (Unity Ads, StartApp, Chartboost, AdMob): no ads are served here, so
// each call is logged with what it was given.
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Initialize(string gameId)
        {
            Debug.Log("Advertisement.Initialize " + gameId);
        }
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void init()
        {
            Debug.Log("StartAppWrapper.init");
        }

        public static void loadAd()
        {
            Debug.Log("StartAppWrapper.loadAd");
        }
    }
}

namespace ChartboostSDK
{
    public enum CBLocation
    {
        Default
    }

    public static class Chartboost
    {
        public static void cacheInterstitial(CBLocation location)
        {
            Debug.Log("Chartboost.cacheInterstitial " + location);
        }
    }
}

public static class AdMob
{
    public static void HideBanner(string adUnitId)
    {
        Debug.Log("AdMob.HideBanner " + adUnitId);
    }

    public static void ShowInterstitial(string adUnitId)
    {
        Debug.Log("AdMob.ShowInterstitial " + adUnitId);
    }
}
