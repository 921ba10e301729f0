using ChartboostSDK;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class Menus : Host
{
	[Fact]
	public void J1_Splash ()
	{
		AdNetwork.bannerView = null;
		AdNetwork.interstitial = null;
		Screen.sleepTimeout = 0;
		var splash = With<AdNetwork> ("Splash");
		splash.AddComponent<PlayerPrf> ();
		splash.AddComponent<SplashScene> ();
		Frames ();
		Assert.True (Advertisement.isInitialized);
		Assert.True (AdNetwork.bannerView.isShowing);
		Assert.True (Chartboost.hasInterstitial (CBLocation.Default));
		Assert.True (AdNetwork.interstitial.IsLoaded ());
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Seconds (0.45f);
		Assert.NotEqual ("MainMenu", Active ());
		Seconds (0.1f);
		Assert.Equal ("MainMenu", Active ());
	}

	[Fact]
	public void J2_FirstRunSaveData ()
	{
		PlayerPrefs.SetInt (StaticVariables.Cash, 700);
		PlayerPrefs.SetInt (StaticVariables.BikePrefs + 2, 1);
		Time.timeScale = 0;
		Add<PlayerPrf> ();
		Frames ();
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, PlayerPrefs.GetInt (StaticVariables.LevelPrefs));
		Assert.Equal (1, PlayerPrefs.GetInt (StaticVariables.LevelPrefsHard));
		Assert.True (PlayerPrefs.HasKey (StaticVariables.ModePrefs));
		Assert.Equal (0, PlayerPrefs.GetInt (StaticVariables.ModePrefs));
		Assert.Equal (700, PlayerPrefs.GetInt (StaticVariables.Cash));
		foreach (string prefix in new [] { "Chars", StaticVariables.BikePrefs, StaticVariables.BikePrefs2 })
			for (int i = 0; i < 7; i++) {
				Assert.True (PlayerPrefs.HasKey (prefix + i));
				Assert.Equal (i == 0 || (prefix == StaticVariables.BikePrefs && i == 2) ? 1 : 0, PlayerPrefs.GetInt (prefix + i));
			}
	}
}
