/*
 * Drives each menu screen component through its button handlers and checks the results in saved
 * preferences, StaticVariables, shown ads and the active scene. Every test builds its own objects,
 * wiring hidden GameObjects into the component fields that it toggles, then calls Frames so start
 * and update code runs before any assertion. Cash, unlock flags and prices are seeded through
 * PlayerPrefs and field arrays, so purchases can be checked by subtraction. Scene changes are
 * expected one frame after a button press, with the loading object shown at once.
 */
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
		// Nulling the ad objects first means the later assertions prove the splash created them.
		AdNetwork.bannerView = null;
		AdNetwork.interstitial = null;
		// Set to zero so the NeverSleep assertion shows the splash changed it.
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
		// 27 frames and then 6 more: the switch to MainMenu must come after 0.45 s and by 0.55 s.
		Seconds (0.45f);
		Assert.NotEqual ("MainMenu", Active ());
		Seconds (0.1f);
		Assert.Equal ("MainMenu", Active ());
	}

	[Fact]
	public void J2_FirstRunSaveData ()
	{
		// Cash 700 and bike slot 2 owned are seeded to check that first-run setup keeps existing
		// values.
		PlayerPrefs.SetInt (StaticVariables.Cash, 700);
		PlayerPrefs.SetInt (StaticVariables.BikePrefs + 2, 1);
		// Paused here so the assertion on 1 proves that setup resumes time.
		Time.timeScale = 0;
		Add<PlayerPrf> ();
		Frames ();
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, PlayerPrefs.GetInt (StaticVariables.LevelPrefs));
		Assert.Equal (1, PlayerPrefs.GetInt (StaticVariables.LevelPrefsHard));
		Assert.True (PlayerPrefs.HasKey (StaticVariables.ModePrefs));
		Assert.Equal (0, PlayerPrefs.GetInt (StaticVariables.ModePrefs));
		Assert.Equal (700, PlayerPrefs.GetInt (StaticVariables.Cash));
		// Seven slots per prefix: slot 0 is unlocked, BikePrefs slot 2 keeps its seeded 1, and
		// every other slot is 0; for example BikePrefs + 3 must be 0.
		foreach (string prefix in new [] { "Chars", StaticVariables.BikePrefs, StaticVariables.BikePrefs2 })
			for (int i = 0; i < 7; i++) {
				Assert.True (PlayerPrefs.HasKey (prefix + i));
				Assert.Equal (i == 0 || (prefix == StaticVariables.BikePrefs && i == 2) ? 1 : 0, PlayerPrefs.GetInt (prefix + i));
			}
	}

	[Fact]
	public void J3_MainMenu ()
	{
		// With vibration off, the vibration slider is expected to start at 0 while the sound
		// slider starts at 1.
		StaticVariables.vibration = false;
		var menu = Add<MainMenuUIControl> ();
		menu.Loading = Obj ("Loading", false);
		menu.soundB = With<Slider> ();
		menu.vibrationB = With<Slider> ();
		// The banner is stopped first so that its showing state proves the menu started it.
		AdNetwork.stopAdMob ();
		Time.timeScale = 0;
		Frames ();
		Assert.True (AdNetwork.bannerView.isShowing && Time.timeScale == 1);
		Assert.Equal (1, menu.soundB.GetComponent<Slider> ().value);
		Assert.Equal (0, menu.vibrationB.GetComponent<Slider> ().value);
		// The handlers read the slider values, so each slider is moved before its handler is
		// called.
		menu.soundB.GetComponent<Slider> ().value = 0;
		menu.sound ();
		menu.vibrationB.GetComponent<Slider> ().value = 1;
		menu.Vibration ();
		Frames ();
		Assert.True (StaticVariables.vibration);
		Assert.False (StaticVariables.sound);
		Assert.Equal (0, AudioListener.volume);
		Assert.True (AudioListener.pause);
		menu.RateusButton ();
		Assert.Equal ("https://play.google.com/store/apps/details?id=com.example.coachdrive&hl=en", Application.openedURL);
		menu.MoreAppsButton ();
		Assert.Equal (AdNetworkID_Android.MORE_APPS_URL, Application.openedURL);
		// Play shows the "video" ad and reveals the loading object at once; the scene change
		// follows one frame later.
		menu.PlayButtonPressed ();
		Assert.Equal ("video", Advertisement.lastShown);
		Assert.True (menu.Loading.activeSelf);
		Frames ();
		Assert.Equal ("CharachterSelection", Active ());
	}

	/// <summary>
	/// Creates count objects named o0, o1 and so on, all with the same active state.
	/// </summary>
	static GameObject[] Objs (int count, bool active = true)
	{
		var objs = new GameObject[count];
		for (int i = 0; i < count; i++)
			objs [i] = Obj ("o" + i, active);
		return objs;
	}

	[Fact]
	public void J4_BusSelection ()
	{
		Add<PlayerPrf> ();
		Frames ();
		// The buses start hidden, so the assertion on Charachters [0] proves the screen shows the
		// first bus.
		var ui = Obj ().AddComponent<CharachterSelectionUI> ();
		ui.Next = With<Button> ();
		ui.Previous = With<Button> ();
		ui.Charachters = Objs (3, false);
		foreach (var bus in ui.Charachters)
			bus.AddComponent<Animator> ();
		// Prices by bus index; with 3000 cash, bus 1 is affordable and bus 2 is not.
		ui.CharacterPrices = new [] { 0, 1200, 5000 };
		(ui.Lock, ui.PriceTag, ui.UnlockButton, ui.Loading) = (Obj (), Obj (), Obj (), Obj ("Loading", false));
		(ui.PlayButton, ui.BackButton, ui.UpperWatchVideoButton) = (Obj (), Obj (), Obj ());
		(ui.CharcterLockedInst, ui.NotEnoughCashInst) = (Obj ("", false), Obj ("", false));
		ui.PriceText = Text ();
		PlayerPrefs.SetInt (StaticVariables.Cash, 3000);
		Frames ();
		Assert.False (ui.Previous.activeSelf);
		Assert.True (ui.Charachters [0].activeSelf);
		Assert.Equal ("PRICE: 0 $", ui.PriceText.text);
		// Next plays the slide-out and slide-in animations and blocks the Next button until the
		// change settles.
		ui.NextButtonPressed ();
		Assert.Equal ("Bus Left Out", ui.Charachters [0].GetComponent<Animator> ().playing);
		Assert.Equal ("Bus Right In", ui.Charachters [1].GetComponent<Animator> ().playing);
		Assert.False (ui.Next.GetComponent<Button> ().interactable);
		// Two frames later the current id is 1, and the unowned bus shows its lock and a price of
		// 1200.
		Frames (2);
		Assert.Equal (1, StaticVariables.CharachterId);
		Assert.True (ui.Charachters [1].activeSelf && ui.Previous.activeSelf && ui.Lock.activeSelf);
		Assert.Equal ("PRICE: 1200 $", ui.PriceText.text);
		// A locked bus cannot be played: the locked notice replaces the Play button until OK is
		// pressed.
		ui.PlayButtonPressed ();
		Assert.True (ui.CharcterLockedInst.activeSelf);
		Assert.False (ui.PlayButton.activeSelf);
		ui.OkButtonCharLockedInstPressed ();
		Assert.True (ui.PlayButton.activeSelf && !ui.CharcterLockedInst.activeSelf);
		// Buying subtracts the price, 3000 - 1200 = 1800, and saves Chars1 as 1.
		ui.BuyButtonPressed ();
		Assert.Equal (1800, PlayerPrefs.GetInt (StaticVariables.Cash));
		Assert.Equal (1, PlayerPrefs.GetInt ("Chars1"));
		Assert.False (ui.Lock.activeSelf);
		// After 30 frames the previous bus is hidden and Next works again.
		Seconds (0.5f);
		Assert.False (ui.Charachters [0].activeSelf);
		Assert.True (ui.Next.GetComponent<Button> ().interactable);
		// Bus 2 is the last one, so Next is hidden.
		ui.NextButtonPressed ();
		Frames (2);
		Assert.False (ui.Next.activeSelf);
		// 5000 is more than 1800, so the not-enough-cash notice appears, Back hides and cash stays
		// unchanged.
		ui.BuyButtonPressed ();
		Assert.True (ui.NotEnoughCashInst.activeSelf);
		Assert.False (ui.BackButton.activeSelf);
		Assert.Equal (1800, PlayerPrefs.GetInt (StaticVariables.Cash));
		ui.NotEnoughCashInstOkPressed ();
		Assert.True (ui.BackButton.activeSelf && !ui.NotEnoughCashInst.activeSelf);
		Seconds (0.5f);
		// Going back to the owned bus 1 plays the left-in animation, and Play then records BusID
		// 1.
		ui.PreviousButtonPressed ();
		Assert.Equal ("Bus Left In", ui.Charachters [1].GetComponent<Animator> ().playing);
		Frames (2);
		ui.PlayButtonPressed ();
		Assert.Equal (1, StaticVariables.BusID);
		Frames ();
		Assert.Equal ("LevelSelection", Active ());
		// A fresh instance with only Loading set is enough for Back to return to MainMenu.
		ui = Add<CharachterSelectionUI> ();
		ui.Loading = Obj ();
		ui.BackButtonPressed ();
		Frames ();
		Assert.Equal ("MainMenu", Active ());
	}

	[Fact]
	public void J5_BikeSelection ()
	{
		Add<PlayerPrf> ();
		Frames ();
		var ui = Obj ().AddComponent<BikeSelectionUI> ();
		(ui.bike1, ui.bike2, ui.Next, ui.Previous) = (Obj (), Obj (), Obj (), Obj ());
		(ui.ChangeB1, ui.ChangeB2) = (With<Animator> (), With<Animator> ());
		ui.ChangeB1.AddComponent<Button> ();
		ui.ChangeB2.AddComponent<Button> ();
		// One texture per colour index for each bike material.
		ui.BikeColor = new [] { new Texture (), new Texture (), new Texture () };
		ui.bike2Color = new [] { new Texture (), new Texture (), new Texture () };
		(ui.bikemeterial, ui.bike2Meterial) = (new Material (), new Material ());
		(ui.Lock, ui.PriceTag, ui.UnlockButton) = (Obj (), Obj (), Obj ());
		(ui.PlayButton, ui.PauseButton, ui.UpperWatchVideoButton) = (Obj (), Obj (), Obj ());
		(ui.CharcterLockedInst, ui.NotEnoughCashInst) = (Obj ("", false), Obj ("", false));
		var price = Add<PriceChange> ();
		price.Price = Text ();
		// The first price is expected for colour index 1 and the second for index 2, with index 0
		// free.
		price.bikePrice = new [] { 2000, 4000 };
		PlayerPrefs.SetInt (StaticVariables.Cash, 5000);
		Frames ();
		Assert.True (ui.bike1.activeSelf && !ui.bike2.activeSelf && !ui.Previous.activeSelf);
		Assert.Same (ui.BikeColor [0], ui.bikemeterial.mainTexture);
		// Next swaps both materials to texture index 1 and shows the lock, because that colour is
		// not owned.
		ui.NextButtonPressed ();
		Assert.Same (ui.BikeColor [1], ui.bikemeterial.mainTexture);
		Assert.Same (ui.bike2Color [1], ui.bike2Meterial.mainTexture);
		Assert.True (ui.Lock.activeSelf && ui.Previous.activeSelf);
		Frames ();
		Assert.Equal ("PRICE: 2000 $", price.Price.text);
		ui.PlayButtonPressed ();
		Assert.True (ui.CharcterLockedInst.activeSelf);
		ui.OkButtonCharLockedInstPressed ();
		Assert.False (ui.CharcterLockedInst.activeSelf);
		// 5000 - 2000 leaves 3000 and removes the lock.
		ui.BuyButtonPressed ();
		Assert.Equal (3000, PlayerPrefs.GetInt (StaticVariables.Cash));
		Assert.False (ui.Lock.activeSelf);
		ui.NextButtonPressed ();
		Frames ();
		Assert.Equal ("PRICE: 4000 $", price.Price.text);
		Assert.False (ui.Next.activeSelf);
		// 4000 is more than the remaining 3000, so the notice replaces the Play button.
		ui.BuyButtonPressed ();
		Assert.True (ui.NotEnoughCashInst.activeSelf && !ui.PlayButton.activeSelf);
		ui.NotEnoughCashInstOkPressed ();
		Assert.True (ui.PlayButton.activeSelf && !ui.NotEnoughCashInst.activeSelf);
		// Switching to the second bike hides the first, leaves bikeId at 0 and disables its own
		// button.
		ui.ChangeBikeStyle2 ();
		Assert.True (ui.bike2.activeSelf && !ui.bike1.activeSelf);
		Assert.Equal (0, StaticVariables.bikeId);
		Assert.False (ui.ChangeB2.GetComponent<Button> ().interactable);
		// Index 2 is still locked and index 1 is owned, so the lock follows the selection.
		ui.NextButtonPressed ();
		Assert.True (ui.Lock.activeSelf);
		ui.PreviousButtonPressed ();
		Assert.False (ui.Lock.activeSelf);
		// Play is expected to set vehicalId to 2 and save "bikeId" as 0 before loading the city
		// level list.
		ui.PlayButtonPressed ();
		Assert.Equal (2, StaticVariables.vehicalId);
		Assert.Equal (0, PlayerPrefs.GetInt ("bikeId"));
		Frames ();
		Assert.Equal ("LevelSelectionCity", Active ());
	}

	[Fact]
	public void J6_VehicleStats ()
	{
		var stats = Add<CarSelection> ();
		// CharachterId 1 selects the second entry, so the sliders should approach 1, 0.5 and 0.2.
		stats.sliders = new [] { new CarStats (), new CarStats { aselration = 1, speed = 0.5f, brake = 0.2f } };
		(stats.asseleration, stats.engine, stats.breakpower) = (Add<Slider> (), Add<Slider> (), Add<Slider> ());
		StaticVariables.CharachterId = 1;
		StaticVariables.sound = false;
		// 600 frames is 10 seconds; the ranges allow a value that has not quite reached its
		// target.
		Frames (600);
		Assert.InRange (stats.asseleration.value, 0.99f, 1f);
		Assert.InRange (stats.engine.value, 0.49f, 0.5f);
		Assert.InRange (stats.breakpower.value, 0.19f, 0.2f);
		// The volume follows StaticVariables.sound every frame, without any handler being called.
		Assert.Equal (0, AudioListener.volume);
		StaticVariables.sound = true;
		Frames ();
		Assert.Equal (1, AudioListener.volume);
	}

	[Fact]
	public void J7_ModeSelection ()
	{
		// City counts come from LevelPrefs and hill counts from LevelPrefsHard.
		PlayerPrefs.SetInt (StaticVariables.LevelPrefs, 4);
		PlayerPrefs.SetInt (StaticVariables.LevelPrefsHard, 2);
		var modes = Add<ModeText> ();
		(modes.ModeSelection, modes.CityInst, modes.HillInst) = (true, Text (), Text ());
		// A second ModeText with only LevelSelection set fills the mode label instead of the
		// counts.
		var level = Add<ModeText> ();
		(level.LevelSelection, level.ModeInst) = (true, Text ());
		var ui = Add<ModeSelectionUIControl> ();
		ui.LoadingScreen = Obj ("Loading", false);
		Frames ();
		Assert.Equal ("Levels Unlocked : 4", modes.CityInst.text);
		Assert.Equal ("Levels Unlocked : 2", modes.HillInst.text);
		// ModePrefs is absent after the reset, and that state is expected to read as the hill mode
		// text.
		Assert.Equal ("Hill Rally Racer MODE", level.ModeInst.text);
		foreach (var press in new System.Action[] { ui.EasyModeButtonPressed, ui.HardModeButtonPressed, ui.BackButtonPressed }) {
			// A fresh hidden loading object for each press, so activeSelf reflects only that
			// press.
			ui.LoadingScreen = Obj ("Loading", false);
			press ();
			Assert.True (ui.LoadingScreen.activeSelf);
			Frames ();
			Assert.Equal (press == ui.BackButtonPressed ? "CharachterSelection" : "LevelSelection", Active ());
		}
	}

	/// <summary>
	/// Each call adds another SceneSelectionControl with hidden loading and notice objects and runs
	/// one frame so its start code reads the current ModePrefs.
	/// </summary>
	SceneSelectionControl Scenes ()
	{
		var ui = Add<SceneSelectionControl> ();
		(ui.LoadingScreen, ui.CompleteFiveLevelsToUnlockInst) = (Obj ("Loading", false), Obj ("Notice", false));
		Frames ();
		return ui;
	}

	[Fact]
	public void J8_SceneSelection ()
	{
		Add<PlayerPrf> ();
		// ModePrefs is 0 after first-run setup, so the hill scene is locked and its notice shows.
		var ui = Scenes ();
		Assert.True (ui.CompleteFiveLevelsToUnlockInst.activeSelf);
		// A locked hill press neither shows loading nor changes the scene.
		ui.HillButtonPressed ();
		Frames ();
		Assert.False (ui.LoadingScreen.activeSelf);
		Assert.NotEqual ("LevelSelectionHill", Active ());
		ui.CityButtonPressed ();
		Frames ();
		Assert.Equal ("LevelSelectionCity", Active ());
		// ModePrefs 1 unlocks hill, so a new instance hides the notice.
		PlayerPrefs.SetInt (StaticVariables.ModePrefs, 1);
		ui = Scenes ();
		Assert.False (ui.CompleteFiveLevelsToUnlockInst.activeSelf);
		ui.HillButtonPressed ();
		Frames ();
		Assert.Equal ("LevelSelectionHill", Active ());
		Scenes ().BackButtonPressed ();
		Frames ();
		Assert.Equal ("CharachterSelection", Active ());
	}

	[Fact]
	public void J9_LevelSelection ()
	{
		// LevelPrefs 2 unlocks levels 1 and 2, so lock images 0 and 1 hide and image 2 onward stay
		// shown.
		PlayerPrefs.SetInt (StaticVariables.LevelPrefs, 2);
		var locks = Add<LevelLockControl> ();
		locks.LockImages = Objs (10);
		var control = Add<LevelSelectionUIControl> ();
		(control.LoadingScreen, control.CompletePreviousLevelToUnlockInst) = (Obj ("", false), Obj ("", false));
		(control.BackButton, control.WatchVideoButton, control.PlayButton) = (Obj (), Obj (), Obj ());
		var levels = Add<LevelSelectionUI> ();
		levels.LoadingScreen = control.LoadingScreen;
		AdNetwork.stopAdMob ();
		// The Chartboost count is recorded so that the start of this screen can be shown to add
		// exactly one.
		int chartboost = Chartboost.shown;
		Time.timeScale = 0;
		Frames ();
		Assert.Equal (1, Time.timeScale);
		Assert.True (AdNetwork.bannerView.isShowing);
		Assert.Equal (chartboost + 1, Chartboost.shown);
		Assert.False (locks.LockImages [1].activeSelf);
		Assert.True (locks.LockImages [2].activeSelf);
		// Level 3 is past the unlocked level 2, so Play shows the notice and hides all three
		// buttons.
		levels.Level3 ();
		Assert.Equal (3, StaticVariables.levelId);
		control.PlayButtonPressed ();
		Assert.True (control.CompletePreviousLevelToUnlockInst.activeSelf);
		Assert.False (control.PlayButton.activeSelf || control.BackButton.activeSelf || control.WatchVideoButton.activeSelf);
		control.CompletePreviousLevelInstOKPressed ();
		Assert.True (control.PlayButton.activeSelf && control.BackButton.activeSelf && control.WatchVideoButton.activeSelf);
		Frames ();
		Assert.False (control.LoadingScreen.activeSelf);
		Assert.NotEqual ("GamePlay", Active ());
		// Level 2 is unlocked, so choosing it shows loading at once and loads GamePlay one frame
		// later.
		levels.Level2 ();
		Assert.True (control.LoadingScreen.activeSelf);
		Frames ();
		Assert.Equal ("GamePlay", Active ());
		// A second control started with LevelPrefs 1 must not add to the Chartboost count.
		PlayerPrefs.SetInt (StaticVariables.LevelPrefs, 1);
		control = Add<LevelSelectionUIControl> ();
		control.LoadingScreen = Obj ();
		Frames ();
		Assert.Equal (chartboost + 1, Chartboost.shown);
		control.BackButtonPressed ();
		Frames ();
		Assert.Equal ("CharachterSelection", Active ());
	}

	[Fact]
	public void J10_FreeCash ()
	{
		var check = Add<NetworkCheck> ();
		(check.RewardedCashValue, check.RewardedCashValue_Text) = ("500", Text ());
		(check.InstNoConnection, check.ViewVideoAdDialoge, check.NotEnoughCashInst) = (Obj ("", false), Obj ("", false), Obj ());
		(check.PlayButton, check.BackButton, check.UpperWatchVideoButton) = (Obj (), Obj (), Obj ());
		Frames ();
		Assert.Equal ("500", check.RewardedCashValue_Text.text);
		// The constructor leaves the device offline, so the no-connection notice shows and the
		// other buttons hide.
		check.FreeCashButtonPressed ();
		Assert.True (check.InstNoConnection.activeSelf && !check.NotEnoughCashInst.activeSelf);
		Assert.False (check.PlayButton.activeSelf || check.BackButton.activeSelf || check.UpperWatchVideoButton.activeSelf);
		check.NoConnectionInstOKPressed ();
		Assert.True (check.PlayButton.activeSelf && check.BackButton.activeSelf && check.UpperWatchVideoButton.activeSelf);
		Assert.False (check.InstNoConnection.activeSelf);
		// Once online, the same button opens the video dialog instead.
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		check.FreeCashButtonPressed ();
		Assert.True (check.ViewVideoAdDialoge.activeSelf);
		check.ViewVideoInst_CanclePressed ();
		Assert.False (check.ViewVideoAdDialoge.activeSelf);
		// Cancelling pays nothing; cash is still 0 from the cleared save.
		Assert.Equal (0, PlayerPrefs.GetInt (StaticVariables.Cash));
		check.FreeCashButtonPressed ();
		check.ViewVideoInst_ShowAdButtonPressed ();
		Assert.Equal ("rewardedVideo", Advertisement.lastShown);
		// A skipped video pays nothing, while a finished one adds the 500 parsed from
		// RewardedCashValue and restores the buttons.
		Advertisement.Close (ShowResult.Skipped);
		Assert.Equal (0, PlayerPrefs.GetInt (StaticVariables.Cash));
		check.ViewVideoInst_ShowAdButtonPressed ();
		Advertisement.Close (ShowResult.Finished);
		Assert.Equal (500, PlayerPrefs.GetInt (StaticVariables.Cash));
		Assert.True (check.PlayButton.activeSelf && !check.ViewVideoAdDialoge.activeSelf);
	}

	[Fact]
	public void J11_CashDisplay ()
	{
		var display = Add<CashDisplay> ();
		display.Cashtext = Text ();
		// Cash is 0 on a clean save.
		Frames ();
		Assert.Equal ("0", display.Cashtext.text);
		// No handler is called; the display picks up the new cash on the next frame.
		PlayerPrefs.SetInt (StaticVariables.Cash, 1250);
		Frames ();
		Assert.Equal ("1250", display.Cashtext.text);
	}

	[Fact]
	public void J12_ControlModeAndBusNumber ()
	{
		var mode = Add<ControlMode> ();
		mode.buttons = new [] { With<Button> (), With<Button> () };
		// ControlMode 1 leaves button 0 interactable and disables button 1.
		StaticVariables.ControlMode = 1;
		mode.check ();
		Assert.True (mode.buttons [0].GetComponent<Button> ().interactable);
		Assert.False (mode.buttons [1].GetComponent<Button> ().interactable);
		var bus = Add<TEst> ();
		bus.busNo = Text ();
		StaticVariables.BusID = 4;
		Frames ();
		Assert.Equal ("4", bus.busNo.text);
		// Each press adds one to the shown bus number; after 5 it wraps to 0.
		bus.button ();
		Assert.Equal ("5", bus.busNo.text);
		bus.button ();
		Assert.Equal ("0", bus.busNo.text);
	}

	[Fact]
	public void J13_Ads ()
	{
		AdNetwork.showAdMob ();
		Assert.True (AdNetwork.bannerView.isShowing);
		AdNetwork.stopAdMob ();
		Assert.False (AdNetwork.bannerView.isShowing);
		// The current interstitial is held so that its show count can be checked after the call.
		var admob = AdNetwork.interstitial;
		AdNetwork.showAdMobInterstitialBackUnity ();
		Assert.Equal (1, admob.shown);
		Assert.True (AdNetwork.interstitial.IsLoaded ());
		Advertisement.Show ("video");
		// An unloaded ad is put in place; with it the fallback call is expected to leave lastShown
		// empty, and the plain show call is expected not to count a show.
		AdNetwork.interstitial = new GoogleMobileAds.Api.InterstitialAd ("unit");
		AdNetwork.showAdMobInterstitialBackUnity ();
		Assert.Equal ("", Advertisement.lastShown);
		AdNetwork.showAdMobInterstitial ();
		Assert.Equal (0, AdNetwork.interstitial.shown);
		// Loading replaces the interstitial, so the reference is taken again before showing.
		AdNetwork.LoadInterstitail ();
		admob = AdNetwork.interstitial;
		AdNetwork.showAdMobInterstitial ();
		Assert.Equal (1, admob.shown);
		int shown = Chartboost.shown;
		// Showing Chartboost adds one to the count and leaves an interstitial cached for the
		// default location.
		AdNetwork.ShowChartBoost ();
		Assert.Equal (shown + 1, Chartboost.shown);
		Assert.True (Chartboost.hasInterstitial (CBLocation.Default));
		Assert.EndsWith ("id=com.example.coachdrive&hl=en", AdNetwork.rateUsLink ());
		Assert.Equal (AdNetworkID_Android.MORE_APPS_URL, AdNetwork.moreAppsLink ());
	}
}
