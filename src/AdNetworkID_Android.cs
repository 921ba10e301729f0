/*
 * Holds Android ad identifiers and starts the ad networks. LoadAdNetworks does nothing off
 * Android; on Android it initializes Unity Ads, then requests the AdMob banner, caches a
 * Chartboost interstitial and loads an AdMob interstitial, so the AdNetwork show methods have ads
 * to work with.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using ChartboostSDK;
using GoogleMobileAds.Api;

public class AdNetworkID_Android
{
    public static string AD_MOB_ID = "YOUR_ADMOB_BANNER_UNIT_ID";
    public static string AD_MOB_INTERSTITIAL_ID = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
    public static string CHARTBOOST_ID = string.Empty;
    public static string CHARTBOOST_SIGNATURE = string.Empty;
    public static string PACKAGE_NAME = "com.example.coachdrive";
    public static string MORE_APPS_URL = "https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID";
    public static AdNetwork instance;
    string androidGameId = "YOUR_UNITY_GAME_ID";
    void Start()
    {

    }
 


    public static void LoadAdNetworks()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Initialization is skipped when already done, so repeated calls only re-request the
            // ads.
            if (Advertisement.isSupported && !Advertisement.isInitialized)
            {
                Advertisement.Initialize("YOUR_UNITY_GAME_ID");
            }

            AdNetwork.RequestBanner();
            Chartboost.cacheInterstitial(CBLocation.Default);
            AdNetwork.LoadInterstitail();
        }
    }


}
