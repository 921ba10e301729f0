/*
 * Routes ad display across AdMob, Unity Ads and Chartboost through static members, falling back to
 * another network when the first has nothing ready. loadAdNetwork hands off to
 * AdNetworkID_Android.LoadAdNetworks, which creates bannerView and interstitial; the show methods
 * call into those objects, so that loading must have run first. After an AdMob interstitial is
 * shown a new one is requested at once, and Chartboost is re-cached after each attempt. The
 * rewarded video adds 500 to the stored cash only when watched to the end.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using ChartboostSDK;

public class AdNetwork : MonoBehaviour
{

    public static InterstitialAd interstitial;
    public static AdNetwork instance;
    public static string EMAIL_SUBJECT = string.Empty;
    public static string EMAIL_ID = string.Empty;
    public static BannerView bannerView;
    // Use this for initialization

    void Awake()
    {
        // Each Awake overwrites this, so the last AdNetwork component to wake is the one kept.
        instance = this;
    }



    public static void loadAdNetwork()
    {

        AdNetworkID_Android.LoadAdNetworks();
    }
    public static string rateUsLink()
    {
        // Builds the store listing address by appending AdNetworkID_Android.PACKAGE_NAME as the id
        // query value.
        return "https://play.google.com/store/apps/details?id=" + AdNetworkID_Android.PACKAGE_NAME + "&hl=en";
    }

    public static string moreAppsLink()
    {
        return AdNetworkID_Android.MORE_APPS_URL;
    }

    public static void showAdMob()
    {
        bannerView.Show();

    }

    public static void stopAdMob()
    {
        bannerView.Hide();
    }
    public static void showAdMobInterstitialBackUnity()
    {


        // If no AdMob interstitial has finished loading, Unity Ads' default placement is tried; if
        // neither is ready, nothing is shown.
        if (interstitial.IsLoaded())
        {

            interstitial.Show();
            // A shown InterstitialAd is not reused, so a fresh one is created and requested for
            // the next call.
            LoadInterstitail();
        }
        else
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
        }
    }

    public static void ShowChartBoost()
    {
        if (Chartboost.hasInterstitial(CBLocation.Default))
        {
            Chartboost.showInterstitial(CBLocation.Default);
            Chartboost.cacheInterstitial(CBLocation.Default);
        }
        else
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
            // Caches even when nothing was shown, so a Chartboost ad may be ready next time.
            Chartboost.cacheInterstitial(CBLocation.Default);

        }
    }


    public static void showAdMobInterstitial()
    {
        if (interstitial.IsLoaded())
        {

            interstitial.Show();
            LoadInterstitail();

        }
    }

    public static void ShowUnityVideoAdd()
    {
        if (Advertisement.IsReady("video"))
        {
            Advertisement.Show("video");
            //nothing is needed to do
        }
        else
        {
            // ShowChartBoost in turn falls back to Unity Ads' default placement.
            ShowChartBoost();
        }


    }

    public static void ShowUnityRewardedVideoAdd()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = result =>
            {
                //rewarded video, paid only when watched to the end
                if (result == ShowResult.Finished)
                {
                    // Skipped or failed views give nothing; for example, 1200 stored becomes 1700
                    // after a finished view.
                    PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) + 500);
                }
            } });
        }
    }


    public static void RequestBanner()
    {
        // Each call replaces the previous banner with a new standard-size banner at the top left.
        bannerView = new BannerView(AdNetworkID_Android.AD_MOB_ID, AdSize.Banner, AdPosition.TopLeft);
        // Load the banner with the request.
        AdRequest request = new AdRequest.Builder()
        .Build();
        bannerView.LoadAd(request);
    }


    /// <summary>
    /// Replaces the shared interstitial, whose IsLoaded stays false until this request completes.
    /// </summary>
    public static void LoadInterstitail()
    {
        // Initialize an InterstitialAd.
        interstitial = new InterstitialAd(AdNetworkID_Android.AD_MOB_INTERSTITIAL_ID);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder()
            .Build();
        // Load the interstitial with the request.
        interstitial.LoadAd(request);

    }
}
