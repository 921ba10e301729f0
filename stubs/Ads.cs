// Stand-ins for the three ad SDKs (GoogleMobileAds.Api, UnityEngine.Advertisements, ChartboostSDK): no ad service is
// reached; each only keeps what a player would see, a banner shown or an ad shown. A video ends when the host closes it.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize ();
	}

	public enum AdPosition
	{
		TopLeft
	}

	public class BannerView
	{
		public bool isShowing { get; private set; }

		public BannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
		}

		public void LoadAd (AdRequest request)
		{
		}

		public void Show ()
		{
			isShowing = true;
		}

		public void Hide ()
		{
			isShowing = false;
		}
	}

	public class InterstitialAd
	{
		bool loaded;
		public int shown { get; private set; }

		public InterstitialAd (string adUnitId)
		{
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void Show ()
		{
			loaded = false;
			shown++;
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported { get { return Application.platform == RuntimePlatform.Android; } }
		public static bool isInitialized { get; private set; }
		public static string lastShown { get; private set; }
		static ShowOptions showing;

		public static void Initialize (string gameId)
		{
			isInitialized = true;
		}

		public static bool IsReady ()
		{
			return isInitialized;
		}

		public static bool IsReady (string placementId)
		{
			return isInitialized;
		}

		public static void Show ()
		{
			lastShown = "";
		}

		public static void Show (string placementId)
		{
			Show (placementId, new ShowOptions ());
		}

		public static void Show (string placementId, ShowOptions showOptions)
		{
			lastShown = placementId;
			showing = showOptions;
		}

		// The host's part, not Unity's: the player closes the video shown last, watched to the end or not.
		public static void Close (ShowResult result)
		{
			ShowOptions options = showing;
			showing = null;
			options.resultCallback?.Invoke (result);
		}
	}

	public enum ShowResult
	{
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public System.Action<ShowResult> resultCallback { get; set; }
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation ();
	}

	public static class Chartboost
	{
		static bool cached;
		public static int shown { get; private set; }

		public static void cacheInterstitial (CBLocation location)
		{
			cached = true;
		}

		public static bool hasInterstitial (CBLocation location)
		{
			return cached;
		}

		public static void showInterstitial (CBLocation location)
		{
			cached = false;
			shown++;
		}
	}
}
