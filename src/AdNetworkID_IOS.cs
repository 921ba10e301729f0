/*
 * Holds iOS store addresses, package names and ad identifiers as static settings for other code to
 * read. Its LoadAdNetworks has an empty body, so calling it starts no ad network, and no banner or
 * interstitial is created by it.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using ChartboostSDK;
using GoogleMobileAds.Api;

public class AdNetworkID_IOS
{
    public static string ADMOB_ID = "YOUR_ADMOB_BANNER_UNIT_ID";
    public static string ADMOB_TEST_ID = string.Empty;
    public static string ADMOB_INTERSTITIAL = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
    public static string PACKAGE_NAME = "com.example.transportdriver";
    public static string CHARTBOOST_ID = "YOUR_CHARTBOOST_APP_ID";
    public static string CHARTBOOST_SIGNATURE = "YOUR_CHARTBOOST_APP_SIGNATURE";
    public static string APP_STORE_URL = "https://itunes.apple.com/us/app/example-app/id0000000000?ls=1&mt=8";
    public static string MORE_APPS_URL = "https://itunes.apple.com/us/artist/example-developer/id000000000";
    //For ios
    public static string RATE_URL = "https://itunes.apple.com/us/app/example-app/id0000000000?ls=1&mt=8";
    public static int APP_ID = 0;
    public static string APP_PACKAGE_IOS = "com.example.transportdriver";

    public static void LoadAdNetworks()
    {

    }

}
