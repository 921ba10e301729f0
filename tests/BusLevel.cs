/*
 * Builds a bus level entirely in code and drives it through xUnit tests covering level start,
 * boarding, the checkpoint route, the pick-up and drop-off stops, the timer, drowning, and the
 * menu buttons. The constructor runs Build, which fills MainScript's UI by reflection and creates
 * one bus, two stops and two levels, of which only the first is configured. Tests simulate
 * collisions by sending trigger messages with SendMessage, then advance time with Frames or
 * Seconds before asserting on scene state. Board is the shared step that finishes boarding so that
 * a test starts with a drivable bus.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using Xunit;

/// <summary>A bus level as a scene holds it: a pick-up stop with two checkpoints, then a last drop-off stop.</summary>
public class BusLevel : Host
{
	MainScript main;
	UI ui;
	BusObject bus;
	busstop[] stops;
	LevelNo level;
	GameObject player, door;
	/// <summary>
	/// route holds the colliders of the first stop's first three CP children (CheckPoint,
	/// CheckPoint, EnterBus), and last holds the last stop's first child (ExitBus).
	/// </summary>
	Collider[] route, last;

	public BusLevel ()
	{
		Build ();
	}

	void Build ()
	{
		// The level counter starts at 1, and J16 expects it to read 2 after the level is
		// completed.
		PlayerPrefs.SetInt (StaticVariables.LevelPrefs, 1);
		main = Obj ("Main").AddComponent<MainScript> ();
		main.tag = "MainScript";
		// Tests read these strings back: "Pick up" as the objective text, "Late" as the time-out
		// fail text and "Done" as the completion text.
		ui = main.CanvasObject = new UI { ObjectiveString = "Pick up", TimeUpString = "Late", ChainBreakString = "Sunk", LevelComplateString = "Done" };
		// Every public GameObject field of UI gets a fresh object named after the field, and every
		// Text field gets a fresh Text, so no UI reference is left unset before MainScript runs.
		foreach (var field in typeof (UI).GetFields ())
			if (field.FieldType == typeof (GameObject))
				field.SetValue (ui, Obj (field.Name, false));
			else if (field.FieldType == typeof (Text))
				field.SetValue (ui, Text ());
		// waterLevel is an Image, so the loop skips it; its fill starts at 0, which the drowning
		// test relies on when it measures the water rise.
		ui.waterLevel = Add<Image> ();
		// Nob needs an Image because the tests check whether that Image is enabled during play and
		// after a failure.
		ui.Nob.AddComponent<Image> ();
		ui.BackGround.AddComponent<Image> ();
		ui.waterLevel.fillAmount = 0;
		main.Controls = Obj ();
		main.buttonss = new [] { Add<Button> () };
		(main.listner, main.SoundSource, main.PickUpSound) = (Add<AudioListener> (), Add<AudioSource> (), new AudioClip ());
		main.Fade = Add<Fading> ();
		main.Fade.fadeImage = Add<Image> ();
		(main.BusCamera, main.PlayerCamera, main.lookAt) = (With<RCC_Camera> (), Obj (), With<UnityStandardAssets.Cameras.LookatTarget> ());
		main.lookAt.AddComponent<MeshRenderer> ();
		// Anim is created with a false flag; J14 expects it active during boarding and inactive
		// once driving starts.
		bus = new BusObject { Bus = With<RCC_CarControllerV3> ("Bus"), Driver = Obj (), Anim = Obj ("", false), FinalWayPoint = Obj () };
		bus.Bus.AddComponent<Trigger> ();
		bus.Bus.AddComponent<Rigidbody> ();
		bus.BusPessengers = new [] { Obj (), Obj () };
		bus.Door = Add<Animator> ();
		main.BusesObj = new [] { bus };
		// The first stop is a pick-up that is not the last stop, with targets CheckPoint,
		// CheckPoint and EnterBus. The second is the last stop, a drop-off with ExitBus; Stop
		// appends an extra "After" child to each.
		stops = new [] { Stop (false, true, "CheckPoint", "CheckPoint", "EnterBus"), Stop (true, false, "ExitBus") };
		stops [0].PessengerID = new [] { 1 };
		route = Array.ConvertAll (new [] { 0, 1, 2 }, i => stops [0].CP.transform.GetChild (i).GetComponent<Collider> ());
		last = new [] { stops [1].CP.transform.GetChild (0).GetComponent<Collider> () };
		main.LevelObject = new [] { Level (), Level () };
		// Only level 0 gets stops, a 60 s time and a 120 reward. J17 reads the time as "00:59" and
		// J16 expects 120 cash; level 1 stays bare, and J14 expects it inactive.
		level = main.LevelObject [0];
		(level.BusStops, level.LevelTime, level.RewardCash) = (stops, 60, 120);
		level.PlayerPosition.position = new Vector3 (1, 0, 0);
		level.BusPosition.position = new Vector3 (5, 0, 0);
		player = main.Player = With<PlayerTrigger> ("Player");
		door = Obj ("EnterPlayer");
		door.tag = "EnterPlayer";
		door.AddComponent<CapsuleCollider> ();
		// Advances frames once the scene is assembled, so the level's start-up state exists before
		// any test asserts on it.
		Frames ();
	}

	/// <summary>
	/// Activator.CreateInstance with nonPublic set to true creates a LevelNo even when its
	/// parameterless constructor is not public; each level gets its own root object and two fresh
	/// transforms for the player and bus start positions.
	/// </summary>
	static LevelNo Level ()
	{
		var level = (LevelNo)Activator.CreateInstance (typeof (LevelNo), true);
		(level.Level, level.PlayerPosition, level.BusPosition) = (Obj (), Obj ().transform, Obj ().transform);
		return level;
	}

	/// <summary>
	/// Builds a stop whose CP root holds one child per target plus a trailing "After" child. Each
	/// child is tagged with its own name, placed at x = 10·i, z = 10, and given a disabled capsule
	/// collider and a ColourSensor. For example, the pick-up stop gets CheckPoint at x 0,
	/// CheckPoint at 10, EnterBus at 20 and After at 30.
	/// </summary>
	static busstop Stop (bool isLast, bool pickUp, params string[] targets)
	{
		var stop = new busstop { IsLastStop = isLast, In = pickUp, CP = Obj ("CP"), BusPosition = Obj ().transform, Animation = With<Animator> () };
		// The <= bound makes targets.Length + 1 iterations; the extra pass creates the "After"
		// child.
		for (int i = 0; i <= targets.Length; i++) {
			// Only the first two children get true as Obj's second argument; the rest get false.
			var point = Obj (i < targets.Length ? targets [i] : "After", i < 2, stop.CP);
			point.tag = point.name;
			point.transform.position = new Vector3 (10 * i, 0, 10);
			point.AddComponent<CapsuleCollider> ().enabled = false;
			point.AddComponent<ColourSensor> ().ArrowColor = new Color (i, 1, 0);
		}
		var passenger = With<CharacterController> ("Passenger");
		passenger.AddComponent<Animator> ();
		// The passenger's walk component starts disabled with two placeholder waypoints. J16
		// expects it enabled when the doors open, with waypoint 1 replaced by the bus's
		// FinalWayPoint.
		var walk = passenger.AddComponent<CharacterMovement> ();
		(walk.enabled, walk.waypoint, walk.pauseDuration) = (false, new [] { Obj ().transform, Obj ().transform }, 1);
		stop.Pesengers = new [] { new characterClass { Characher = passenger } };
		// Defaults to no passenger IDs; Build overwrites this for the pick-up stop only.
		stop.PessengerID = new int[0];
		return stop;
	}

	/// <summary>
	/// The 10.1 s wait matches J14, where the bus camera, controls, timer panel and first stop
	/// checkpoints are up 1 s + 9.1 s after the player enters the door.
	/// </summary>
	void Board ()
	{
		main.ObjectiveOK ();
		Frames ();
		// Calls the player's OnTriggerEnter with the door's collider, as if the player had walked
		// into the bus door.
		player.SendMessage ("OnTriggerEnter", door.GetComponent<Collider> ());
		Seconds (10.1f);
	}

	/// <summary>
	/// Checks the start state (objective screen, start positions, hidden driver, seat and timer),
	/// then the boarding sequence: the door entry hides the door, the fade is nearly opaque after 1
	/// s, the driver and animation appear with the engine running, and about 9 s later driving
	/// begins.
	/// </summary>
	[Fact]
	public void J14_LevelStartAndBoarding ()
	{
		Assert.True (ui.ObjectiveScreen.activeSelf && level.Level.activeSelf && !main.LevelObject [1].Level.activeSelf);
		Assert.Equal ("01", ui.ObjectiveID.text);
		Assert.Equal ("Pick up", ui.ObjectiveText.text);
		Assert.Equal (new Vector3 (1, 0, 0), player.transform.position);
		Assert.Equal (new Vector3 (5, 0, 0), bus.Bus.transform.position);
		Assert.True (player.activeSelf && bus.Bus.activeSelf && main.PlayerCamera.activeSelf);
		Assert.False (bus.Driver.activeSelf || bus.BusPessengers [1].activeSelf || stops [0].CP.activeSelf || ui.TimePanel.activeSelf);
		main.ObjectiveOK ();
		Frames ();
		Assert.False (ui.ObjectiveScreen.activeSelf);
		Assert.True (ui.Nob.GetComponent<Image> ().enabled && main.buttonss [0].interactable && main.CanControl);
		player.SendMessage ("OnTriggerEnter", door.GetComponent<Collider> ());
		Assert.False (StaticVariables.walking || door.activeSelf);
		Seconds (1);
		Assert.InRange (main.Fade.fadeImage.color.a, 0.99f, 1);
		Assert.False (player.activeSelf);
		Assert.True (bus.Driver.activeSelf && bus.Anim.activeSelf && bus.Bus.GetComponent<RCC_CarControllerV3> ().engineRunning);
		Seconds (9.1f);
		Assert.True (main.BusCamera.activeSelf && main.Controls.activeSelf && ui.TimePanel.activeSelf && stops [0].CP.activeSelf);
		Assert.False (bus.Anim.activeSelf);
		// After boarding, the guide arrow must point at the first route checkpoint.
		ArrowOn (main.lookAt, route [0]);
	}

	/// <summary>
	/// Each pass hits route[i-1] and expects the pickup sound, that checkpoint hidden, CP child i +
	/// 1 shown, the picked count at i and the reset position at that checkpoint. For i = 1, hitting
	/// route[0] reveals child 2 (EnterBus) and moves the arrow to route[1].
	/// </summary>
	[Fact]
	public void J15_Route ()
	{
		Board ();
		for (int i = 1; i < 3; i++) {
			bus.Bus.SendMessage ("OnTriggerEnter", route [i - 1]);
			Frames ();
			Assert.Same (main.PickUpSound, main.SoundSource.lastPlayed);
			Assert.False (route [i - 1].gameObject.activeSelf);
			Assert.True (stops [0].CP.transform.GetChild (i + 1).gameObject.activeSelf);
			Assert.Equal (i, StaticVariables.PickedCheckPoints);
			Assert.Same (route [i - 1].gameObject, StaticVariables.ResetPosition);
			ArrowOn (main.lookAt, route [i]);
		}
	}

	[Fact]
	public void J16_StopsAndFinish ()
	{
		var award = Obj ("Award", true, ui.CompleteScreen).AddComponent<CashAwarded> ();
		award.CashAward = Text ();
		Board ();
		bus.Bus.SendMessage ("OnTriggerEnter", route [0]);
		bus.Bus.SendMessage ("OnTriggerEnter", route [1]);
		var controller = bus.Bus.GetComponent<RCC_CarControllerV3> ();
		// At speed 5, staying inside EnterBus must not start the stop, so the checkpoint remains
		// active; the second stay at speed 1 does start it.
		controller.speed = 5;
		Frames ();
		bus.Bus.SendMessage ("OnTriggerStay", route [2]);
		Assert.True (route [2].gameObject.activeSelf);
		controller.speed = 1;
		Frames ();
		bus.Bus.SendMessage ("OnTriggerStay", route [2]);
		// Stop timeline: at 1.6 s the stop animation is on, and the bus is kinematic, snapped to
		// the stop's BusPosition, with controls hidden. After 2 s more the doors open and the
		// passenger walks toward FinalWayPoint; after 5 s they close; after 2 s the passenger is
		// hidden, seat 1 is shown and CurrentStop is 1.
		Seconds (1.6f);
		Assert.True (stops [0].Animation.activeSelf);
		Assert.True (bus.Bus.GetComponent<Rigidbody> ().isKinematic);
		Assert.Equal (stops [0].BusPosition.position, bus.Bus.transform.position);
		Assert.False (main.Controls.activeSelf);
		Seconds (2);
		Assert.Equal ("BusDoorOpen", bus.Door.playing);
		var walker = stops [0].Pesengers [0].Characher.GetComponent<CharacterMovement> ();
		Assert.True (walker.enabled && walker.gameObject.activeSelf);
		Assert.Same (bus.FinalWayPoint.transform, walker.waypoint [1]);
		Seconds (5);
		Assert.Equal ("BusDoorClose", bus.Door.playing);
		Seconds (2);
		Assert.False (walker.gameObject.activeSelf);
		Assert.True (bus.BusPessengers [1].activeSelf && !bus.BusPessengers [0].activeSelf);
		Assert.Equal (1, StaticVariables.CurrentStop);
		// After the post-stop wait, the arrow must move to the last stop's ExitBus.
		Seconds (10.1f);
		ArrowOn (main.lookAt, last [0]);
		bus.Bus.SendMessage ("OnTriggerStay", last [0]);
		// 6.6 s after stopping at the last stop, the drop-off passenger appears, the seat empties
		// and the stop animator's "2nd" flag is set.
		Seconds (6.6f);
		Assert.True (stops [1].Pesengers [0].Characher.activeSelf);
		Assert.False (bus.BusPessengers [1].activeSelf);
		Assert.True (stops [1].Animation.GetComponent<Animator> ().GetBool ("2nd"));
		Until (() => ui.CompleteText.text == "Done");
		Assert.True (StaticVariables.LevelComplete);
		Assert.False (AdNetwork.bannerView.isShowing);
		// Cash is still 0 when the completion text appears and is paid (120) only once the
		// complete screen is active, together with the level counter moving from 1 to 2.
		Assert.Equal (0, PlayerPrefs.GetInt (StaticVariables.Cash));
		Until (() => ui.CompleteScreen.activeSelf);
		Assert.Equal (120, PlayerPrefs.GetInt (StaticVariables.Cash));
		Assert.Equal (2, PlayerPrefs.GetInt (StaticVariables.LevelPrefs));
		Assert.False (ui.RateUs.activeSelf);
		// The award text counts up one step per frame: 50, 100, then it holds at the 120 reward.
		foreach (string shown in new [] { "50", "100", "120", "120" }) {
			Frames ();
			Assert.Equal (shown, award.CashAward.text);
		}
		Seconds (1);
		Assert.True (ui.RateUs.activeSelf);
	}

	[Fact]
	public void J17_TimerAndTimeOut ()
	{
		// Five seconds before boarding leave LevelTime at 60, and the display reads "00:59" after
		// the 10.1 s boarding, so the countdown runs only once driving begins.
		Seconds (5);
		Assert.Equal (60, level.LevelTime);
		Board ();
		Assert.Equal ("00:59", ui.TimeText.text);
		// 65.5 s displays as "01:05": minutes and whole seconds, with the fraction dropped.
		level.LevelTime = 65.5f;
		Frames ();
		Assert.Equal ("01:05", ui.TimeText.text);
		// With 0.5 s left, the level has not failed after 0.45 s but has failed after 0.55 s.
		level.LevelTime = 0.5f;
		Seconds (0.45f);
		Assert.False (StaticVariables.LevelFailed);
		Seconds (0.1f);
		Assert.True (StaticVariables.LevelFailed);
		Assert.Equal ("Time's Out", ui.FailTextTitle.text);
		Assert.Equal ("Late", ui.FailText.text);
		// At the moment of failure the nob is hidden, but the fail screen waits about a second
		// before it shows.
		Assert.False (ui.Nob.GetComponent<Image> ().enabled || ui.FailScreen.activeSelf);
		Seconds (1);
		Assert.True (ui.FailScreen.activeSelf);
		Assert.False (main.Controls.activeSelf);
	}

	[Fact]
	public void J18_Drowning ()
	{
		// Runs once on foot, where sink1 is on the player, and once driving, where sink is on the
		// bus and Board runs first. Each pass uses a fresh BusLevel so state from the first case
		// does not carry over.
		foreach (bool walking in new [] { true, false }) {
			var scene = new BusLevel ();
			var water = With<AutoMoveAndRotate> ("Water");
			var river = With<BoxCollider> ("River");
			river.tag = "Water";
			var sinking = walking ? (MonoBehaviour)scene.player.AddComponent<sink1> () : scene.bus.Bus.AddComponent<sink> ();
			// Sets the public fields "water" and "script" by reflection, giving the sink component
			// the water object and its AutoMoveAndRotate.
			sinking.GetType ().GetField ("water").SetValue (sinking, water);
			sinking.GetType ().GetField ("script").SetValue (sinking, new [] { water.GetComponent<AutoMoveAndRotate> () });
			if (!walking)
				scene.Board ();
			Frames ();
			var collider = river.GetComponent<Collider> ();
			sinking.gameObject.SendMessage ("OnTriggerStay", collider);
			// Steps of 1/600 s are small enough that the fill is between 0.2 and 0.4 when the loop
			// stops.
			while (scene.ui.waterLevel.fillAmount < 0.2f)
				Frames (1, 1 / 600f);
			Assert.InRange (scene.ui.waterLevel.fillAmount, 0.2f, 0.4f);
			Frames (1, 1 / 600f);
			Assert.True (scene.ui.waterLevelBack.activeSelf);
			// Leaving the water for 40 steps (1/15 s) drains the fill to 0 and hides the gauge
			// background without failing the level; re-entering for 60 steps (0.1 s) fails it with
			// a title that depends on the mode.
			sinking.gameObject.SendMessage ("OnTriggerExit", collider);
			Frames (40, 1 / 600f);
			Assert.Equal (0, scene.ui.waterLevel.fillAmount);
			Assert.False (StaticVariables.LevelFailed || scene.ui.waterLevelBack.activeSelf);
			sinking.gameObject.SendMessage ("OnTriggerStay", collider);
			Frames (60, 1 / 600f);
			Assert.True (StaticVariables.LevelFailed);
			Assert.Equal (walking ? "Driver Drowned!" : "Bus Drowned!", scene.ui.FailTextTitle.text);
			Assert.False (scene.ui.waterLevelP.activeSelf);
			Seconds (1);
			Assert.True (scene.ui.FailScreen.activeSelf);
		}
	}

	[Fact]
	public void J19_PauseSettingsAndButtons ()
	{
		Board ();
		var camera = main.BusCamera.GetComponent<RCC_Camera> ();
		// Reads the Chartboost show count first, because pausing must show one more ad and the
		// test finally expects six more in all.
		int chartboost = ChartboostSDK.Chartboost.shown;
		main.PauseButton ();
		Assert.Equal (chartboost + 1, ChartboostSDK.Chartboost.shown);
		Assert.True (ui.PauseScreen.activeSelf);
		Assert.False (camera.enabled || main.Controls.activeSelf || main.buttonss [0].interactable || AdNetwork.bannerView.isShowing);
		// A second after pausing, time is frozen (timeScale 0); resume must restore the camera,
		// controls, button and banner.
		Seconds (1);
		Assert.Equal (0, Time.timeScale);
		main.ResumeButton ();
		Frames ();
		Assert.True (camera.enabled && main.Controls.activeSelf && main.buttonss [0].interactable && AdNetwork.bannerView.isShowing);
		Assert.False (ui.PauseScreen.activeSelf);
		main.settingsB ();
		Assert.True (ui.settingpanal.activeSelf && Time.timeScale == 0 && !main.Controls.activeSelf);
		main.SettingsPlay ();
		Frames ();
		Assert.True (camera.enabled && main.Controls.activeSelf && Time.timeScale == 1 && !ui.settingpanal.activeSelf);
		ui.RateUs.SetActive (true);
		main.RateUS ();
		Assert.False (ui.RateUs.activeSelf);
		// RateUS must open the link returned by AdNetwork.rateUsLink and hide the prompt.
		Assert.Equal (AdNetwork.rateUsLink (), Application.openedURL);
		ui.RateUs.SetActive (true);
		main.RateUsLater ();
		Assert.False (ui.RateUs.activeSelf);
		main.PauseButton ();
		main.ResetPause ();
		Frames ();
		Assert.Equal ("GamePlay", Active ());
		// ResetPause loads GamePlay, so the scene is rebuilt and boarded again; the timer
		// restarting at "00:59" shows the level time was reset.
		Build ();
		Board ();
		Assert.Equal ("00:59", ui.TimeText.text);
		var interstitial = AdNetwork.interstitial;
		main.NextFinish ();
		Assert.Equal (1, interstitial.shown);
		Frames ();
		Assert.Equal ("CharachterSelection", Active ());
		// Buttons whose method name starts with "Home" must load MainMenu; the others reload
		// GamePlay.
		var buttons = new Action[] { main.Reset, main.HomePause, main.ResetFinish, main.HomeFinish, main.ResetFail, main.HomeFail };
		foreach (var press in buttons) {
			press ();
			Frames ();
			Assert.Equal (press.Method.Name.StartsWith ("Home") ? "MainMenu" : "GamePlay", Active ());
		}
		Assert.Equal (chartboost + 6, ChartboostSDK.Chartboost.shown);
	}
}
