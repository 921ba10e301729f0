/*
 * Builds car and bike levels around a GameController and tests level start, the timer and failure,
 * checkpoint routes on car and bike, completion rewards with the menu buttons, and a landslide
 * trigger. Build sets the static level and vehicle ids, fills the controller's GameObject and Text
 * fields by reflection, and creates five start points, three vehicles, five terrains, per-level
 * times and rewards, and five level holders of three checkpoints and a finish each. The route
 * field then holds the chosen level's four colliders. Tests fire triggers with SendMessage and
 * advance time with Frames or Seconds; J20 and J21 also build a second CarLevel in the same test.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>A car and bike level as a scene holds it: five levels, each a route of three checkpoints and a finish.</summary>
public class CarLevel : Host
{
	GameController game;
	GameObject car;
	/// <summary>
	/// Colliders of the current level in order: three checkpoints, then the finish at index 3.
	/// </summary>
	Collider[] route;

	/// <summary>
	/// levelId is 1-based (level 1 uses child 0); vehicalId indexes Cars, where 0 is Car, 1 Bike
	/// and 2 Bike2.
	/// </summary>
	void Build (int levelId, int vehicalId = 0)
	{
		StaticVariables.levelId = levelId;
		StaticVariables.vehicalId = vehicalId;
		game = Obj ("Game").AddComponent<GameController> ();
		// GameObject fields get an object named after the field, active unless the name contains
		// "Screen" or is RateUs or settings. Those start hidden so tests can watch them appear.
		foreach (var field in typeof (GameController).GetFields ())
			if (field.FieldType == typeof (GameObject))
				field.SetValue (game, Obj (field.Name, !field.Name.Contains ("Screen") && field.Name != "RateUs" && field.Name != "settings"));
			else if (field.FieldType == typeof (Text))
				field.SetValue (game, Text ());
		for (int i = 0; i < 5; i++)
			Obj ("Start", true, game.PlayerCarPositions).transform.position = new Vector3 (0, 0, 100 * i);
		game.PlayerCarPositions.transform.GetChild (1).transform.Rotate (0, 90, 0);
		game.Cars = Array.ConvertAll (new [] { "Car", "Bike", "Bike2" }, name => Obj (name, false));
		foreach (var vehicle in game.Cars)
			vehicle.AddComponent<RCC_CarControllerV3> ();
		car = game.Cars [vehicalId];
		// Only Car gets CarTrigger; J23 adds a BikeTrigger to the bike itself.
		game.Cars [0].AddComponent<CarTrigger> ();
		game.BikeColor = new [] { new Texture (), new Texture () };
		game.bike2Color = new [] { new Texture (), new Texture () };
		(game.bikemeterial, game.bike2Meterial) = (new Material (), new Material ());
		game.MainCamera.AddComponent<RCC_Camera> ();
		game.MainCamera.AddComponent<AudioSource> ();
		game.MainCamera.AddComponent<AudioListener> ();
		game.audiolisner2.AddComponent<AudioListener> ();
		game.soundB.AddComponent<Slider> ();
		game.vibrationB.AddComponent<Slider> ();
		// One terrain per level, then arrays indexed by level - 1: every level has 100 s, which
		// shows as "01:39" after the first frame, and rewards run from 100 to 500.
		game.terrains = Array.ConvertAll (new GameObject[5], none => With<Terrain> ());
		(game.LevelTimes, game.CashAwards) = (new [] { 100f, 100f, 100f, 100f, 100f }, new [] { 100, 200, 300, 400, 500 });
		game.Fade = Add<Fading> ();
		game.Fade.fadeImage = Add<Image> ();
		game.lookAt.AddComponent<UnityStandardAssets.Cameras.LookatTarget> ();
		game.lookAt.AddComponent<MeshRenderer> ();
		(game.PickUpSound, game.WinAudioClip) = (new AudioClip (), new AudioClip ());
		game.PickUpSoundSource.AddComponent<AudioSource> ();
		game.waterLevel = Add<Image> ();
		game.waterLevel.fillAmount = 0;
		// LevelActivation is told there are five levels; J20 expects only the current level's
		// holder to stay active.
		game.Levels.AddComponent<LevelActivation> ().NoOfLevels = 5;
		for (int level = 0; level < 5; level++) {
			var holder = Obj ("Level", true, game.Levels);
			foreach (string tag in new [] { "CheckPoint", "CheckPoint", "CheckPoint", "Finish" }) {
				// The flag is taken before the point is added, so only the first two points of
				// each level start active. Position and red channel are taken after it is added,
				// giving x = 10, 20, 30, 40 and red 1 to 4.
				var point = Obj (tag, holder.transform.childCount < 2, holder);
				point.tag = tag;
				point.transform.position = new Vector3 (holder.transform.childCount * 10, 0, 10);
				point.AddComponent<CapsuleCollider> ().enabled = false;
				point.AddComponent<ColourSensor> ().ArrowColor = new Color (holder.transform.childCount, 0, 0);
			}
		}
		var current = game.Levels.transform.GetChild (levelId - 1);
		route = Array.ConvertAll (new [] { 0, 1, 2, 3 }, i => current.GetChild (i).GetComponent<Collider> ());
		// The countdown component is why J20 sees RaceStart still false at 0.95 s and true at 1.05
		// s.
		Add<CountDownText> ();
	}

	[Fact]
	public void J20_LevelStart ()
	{
		// A fixed seed makes the day/night draw repeatable: seed 2 must give day (ambient 1, pixel
		// error 1), while seed 0 in the night build must give night (ambient 0, pixel error 150).
		UnityEngine.Random.InitState (2);
		Build (2, 1);
		// bikeId 1 selects texture index 1 for both bike materials; vibration off must show as a 0
		// slider value.
		StaticVariables.bikeId = 1;
		StaticVariables.vibration = false;
		Frames ();
		Assert.True (StaticVariables.dayTime);
		Assert.Equal (1, RenderSettings.ambientIntensity);
		Assert.Equal (1, game.terrains [1].GetComponent<Terrain> ().heightmapPixelError);
		Assert.True (car.activeSelf && !game.Cars [0].activeSelf);
		Assert.Equal (new Vector3 (0, 0, 100), car.transform.position);
		Assert.InRange (car.transform.eulerAngles.y, 89.9f, 90.1f);
		Assert.Same (car, game.MainCamera.GetComponent<RCC_Camera> ().playerCar);
		Assert.Same (game.BikeColor [1], game.bikemeterial.mainTexture);
		Assert.Same (game.bike2Color [1], game.bike2Meterial.mainTexture);
		// Bike (vehicle 1) must be AWD, while the night build's Car must be FWD.
		Assert.Equal (RCC_CarControllerV3.WheelType.AWD, car.GetComponent<RCC_CarControllerV3> ()._wheelTypeChoise);
		Assert.Equal (1, game.soundB.GetComponent<Slider> ().value);
		Assert.Equal (0, game.vibrationB.GetComponent<Slider> ().value);
		Assert.True (game.Levels.transform.GetChild (1).gameObject.activeSelf);
		Assert.False (game.Levels.transform.GetChild (0).gameObject.activeSelf || game.loading.activeSelf);
		Seconds (0.95f);
		Assert.False (StaticVariables.RaceStart);
		Seconds (0.1f);
		Assert.True (StaticVariables.RaceStart);
		var night = new CarLevel ();
		UnityEngine.Random.InitState (0);
		night.Build (1);
		Frames ();
		Assert.False (StaticVariables.dayTime);
		Assert.Equal (0, RenderSettings.ambientIntensity);
		Assert.Equal (150, night.game.terrains [0].GetComponent<Terrain> ().heightmapPixelError);
		Assert.Equal (new Vector3 (0, 0, 0), night.car.transform.position);
		Assert.Equal (RCC_CarControllerV3.WheelType.FWD, night.car.GetComponent<RCC_CarControllerV3> ()._wheelTypeChoise);
	}

	[Fact]
	public void J21_TimerAndFail ()
	{
		// With the level time at 100 s, pausing keeps "01:39" and swaps to the second audio
		// listener, muting the camera. One second after resume the display reads "01:38", and
		// sound off sets AudioListener.pause.
		Build (1);
		Frames ();
		Assert.Equal ("01:39", game.TimeText.text);
		Assert.True (game.MainCamera.GetComponent<AudioListener> ().enabled && game.TimePanel.activeSelf && game.Controls.activeSelf);
		Assert.False (game.audiolisner2.GetComponent<AudioListener> ().enabled);
		game.PauseButtonPressed ();
		Seconds (1);
		Assert.Equal ("01:39", game.TimeText.text);
		Assert.True (game.audiolisner2.GetComponent<AudioListener> ().enabled && game.MainCamera.GetComponent<AudioSource> ().mute);
		Assert.False (game.MainCamera.GetComponent<AudioListener> ().enabled || game.TimePanel.activeSelf || game.Controls.activeSelf);
		game.ResumeButtonPressed ();
		StaticVariables.sound = false;
		Seconds (1);
		Assert.Equal ("01:38", game.TimeText.text);
		Assert.True (AudioListener.pause && !game.MainCamera.GetComponent<AudioListener> ().enabled);
		// Shrinking the time to 0.01 s fails the level within one frame. A later finish trigger
		// does not complete it, the fail screen appears between 2.45 s and 2.55 s, and no cash is
		// paid.
		game.LevelTimes [0] = 0.01f;
		Frames ();
		Assert.Equal ("Time Over!", game.levelFailTitle.text);
		Assert.Equal ("You Must Complete The Challenge Within Given Time", game.LevelFailInst.text);
		car.SendMessage ("OnTriggerEnter", route [3]);
		Seconds (2.45f);
		Assert.False (game.LevelFailScreen.activeSelf);
		Seconds (0.1f);
		Assert.True (game.LevelFailScreen.activeSelf && !game.LevelCompleteScreen.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt (StaticVariables.Cash));
		var sea = new CarLevel ();
		sea.Build (1);
		Frames ();
		// In a fresh build, a water fill of 0.5 only shows the gauge background, while 0.95 fails
		// the level as "Drowned!".
		sea.game.waterLevel.fillAmount = 0.5f;
		Frames ();
		Assert.True (sea.game.waterLevelBack.activeSelf && !StaticVariables.LevelFailed);
		sea.game.waterLevel.fillAmount = 0.95f;
		Frames ();
		Assert.Equal ("Drowned!", sea.game.levelFailTitle.text);
		Seconds (2.55f);
		Assert.True (sea.game.LevelFailScreen.activeSelf);
	}

	[Fact]
	public void J22_CarRoute ()
	{
		Build (1);
		StaticVariables.vibration = false;
		// TotalCheckPointsTxt reads "3" because the finish is not counted.
		var counts = Add<CheckPointsCount> ();
		(counts.TotalCheckPointsTxt, counts.PickedCheckPointsTxt) = (Text (), Text ());
		Frames ();
		Assert.Equal ("3", counts.TotalCheckPointsTxt.text);
		ArrowOn (game.lookAt, route [0]);
		Assert.False (route [2].gameObject.activeSelf);
		for (int i = 0; i < 3; i++) {
			int vibrations = Handheld.vibrations;
			car.SendMessage ("OnTriggerEnter", route [i]);
			Frames ();
			Assert.Equal (vibrations + (i == 0 ? 0 : 1), Handheld.vibrations);
			// The first pickup runs with vibration off and causes no vibration; switching it on
			// afterwards makes each later pickup vibrate once.
			StaticVariables.vibration = true;
			Assert.False (route [i].gameObject.activeSelf);
			// Picking checkpoint i reveals the point two ahead, capped at the finish: route[0]
			// reveals route[2], and route[1] and route[2] both map to route[3].
			Assert.True (route [Math.Min (i + 2, 3)].gameObject.activeSelf);
			Assert.Equal ((i + 1).ToString (), counts.PickedCheckPointsTxt.text);
			Assert.Same (route [i].gameObject, StaticVariables.ResetPosition);
			Assert.Same (game.PickUpSound, game.PickUpSoundSource.GetComponent<AudioSource> ().lastPlayed);
			ArrowOn (game.lookAt, route [i + 1]);
		}
		// The finish leaves the picked count at 3, completes the level, and hides both the arrow
		// and the finish.
		car.SendMessage ("OnTriggerEnter", route [3]);
		Frames ();
		Assert.Equal ("3", counts.PickedCheckPointsTxt.text);
		Assert.True (StaticVariables.LevelComplete);
		Assert.False (game.lookAt.activeSelf || route [3].gameObject.activeSelf);
	}

	[Fact]
	public void J23_BikeRoute ()
	{
		Build (1, 1);
		// BikeTrigger is given its own level tree: a Level with a Start child and a Checkpoints
		// holder containing CheckPoint and Finish.
		var bike = car.AddComponent<BikeTrigger> ();
		(bike.Levels, bike.PickUpSoundSource, bike.PickUpSound, bike.WinAudioClip) = (Obj (), game.PickUpSoundSource, new AudioClip (), new AudioClip ());
		var level = Obj ("Level", true, bike.Levels);
		Obj ("Start", true, level);
		var holder = Obj ("Checkpoints", true, level);
		var points = Array.ConvertAll (new [] { "CheckPoint", "Finish", "Reset" }, tag => Obj (tag, true, holder));
		// Reset is moved out of the holder, so the total count is "2" and Reset is not counted.
		points [2].transform.SetParent (null);
		foreach (var point in points)
			point.tag = point.name;
		points [0].transform.position = new Vector3 (5, 0, 50);
		points [0].transform.Rotate (0, 45, 0);
		var counts = Add<CheckPointsCount> ();
		(counts.TotalCheckPointsTxt, counts.PickedCheckPointsTxt) = (Text (), Text ());
		Frames ();
		Assert.Equal ("2", counts.TotalCheckPointsTxt.text);
		Assert.Equal ("0", counts.PickedCheckPointsTxt.text);
		car.SendMessage ("OnTriggerEnter", points [0].AddComponent<CapsuleCollider> ());
		Assert.Same (bike.PickUpSound, game.PickUpSoundSource.GetComponent<AudioSource> ().lastPlayed);
		Assert.False (points [0].activeSelf);
		Assert.Same (points [0], StaticVariables.ResetPosition);
		// Hitting Reset fades the screen. The bike stays in place until about 1 s, then moves to
		// the last picked checkpoint's position (5, 0, 50) with its 45° yaw, and the fade clears a
		// second later.
		car.transform.position = new Vector3 (9, 9, 9);
		car.SendMessage ("OnTriggerEnter", points [2].AddComponent<CapsuleCollider> ());
		Seconds (0.95f);
		Assert.InRange (game.Fade.fadeImage.color.a, 0.9f, 1);
		Assert.Equal (new Vector3 (9, 9, 9), car.transform.position);
		Seconds (0.1f);
		Assert.Equal (new Vector3 (5, 0, 50), car.transform.position);
		Assert.InRange (car.transform.eulerAngles.y, 44.9f, 45.1f);
		Seconds (1);
		Assert.Equal (0, game.Fade.fadeImage.color.a);
		Assert.Equal ("1", counts.PickedCheckPointsTxt.text);
		car.SendMessage ("OnTriggerEnter", points [1].AddComponent<CapsuleCollider> ());
		Frames ();
		Assert.Equal ("2", counts.PickedCheckPointsTxt.text);
		Assert.True (StaticVariables.LevelComplete);
		Assert.Same (bike.WinAudioClip, game.PickUpSoundSource.GetComponent<AudioSource> ().lastPlayed);
	}

	[Fact]
	public void J24_CompletionAndButtons ()
	{
		// Completing level 5 with the highest unlocked level at 5 raises it to 6, sets ModePrefs
		// to 1 and pays 500.
		PlayerPrefs.SetInt (StaticVariables.LevelPrefs, 5);
		Build (5);
		Frames ();
		car.SendMessage ("OnTriggerEnter", route [3]);
		Frames ();
		Assert.Equal (500, PlayerPrefs.GetInt (StaticVariables.Cash));
		Assert.Equal (6, PlayerPrefs.GetInt (StaticVariables.LevelPrefs));
		Assert.Equal (1, PlayerPrefs.GetInt (StaticVariables.ModePrefs));
		Assert.False (game.Controls.activeSelf || game.PauseButton.activeSelf);
		// The complete screen appears between 0.95 s and 1.05 s, and the rate prompt a second
		// after that, without paying the reward twice.
		Seconds (0.95f);
		Assert.False (game.LevelCompleteScreen.activeSelf);
		Seconds (0.1f);
		Assert.True (game.LevelCompleteScreen.activeSelf && !game.RateUs.activeSelf);
		Seconds (1);
		Assert.True (game.RateUs.activeSelf);
		Assert.Equal (500, PlayerPrefs.GetInt (StaticVariables.Cash));
		game.RateUsButton ();
		Assert.False (game.RateUs.activeSelf);
		game.settingsB ();
		Assert.True (game.settings.activeSelf && Time.timeScale == 0 && !game.MainCamera.GetComponent<RCC_Camera> ().enabled);
		game.ResumeButtonPressed ();
		Frames ();
		Assert.True (Time.timeScale == 1 && game.MainCamera.GetComponent<RCC_Camera> ().enabled && !game.settings.activeSelf);
		game.soundB.GetComponent<Slider> ().value = 0;
		game.sound ();
		game.vibrationB.GetComponent<Slider> ().value = 0.5f;
		game.Vibration ();
		Assert.False (StaticVariables.sound || StaticVariables.vibration);
		// With levelId 5 the label reads "6", and with levelId 13 it reads "1".
		game.changeLevel ();
		Assert.Equal ("6", game.leveltext.text);
		StaticVariables.levelId = 13;
		game.changeLevel ();
		Assert.Equal ("1", game.leveltext.text);
		game.PauseButtonPressed ();
		game.RestartButtonPause ();
		Assert.True (game.loading.activeSelf);
		Frames ();
		Assert.Equal ("GamePlayCity", Active ());
		// DeleteAll clears the earlier cash, so 200 here is level 2's reward alone. Completing
		// level 2 below the unlocked level 5 leaves LevelPrefs at 5 and ModePrefs at 0.
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt (StaticVariables.LevelPrefs, 5);
		Build (2);
		Seconds (1);
		Assert.Equal ("01:39", game.TimeText.text);
		car.SendMessage ("OnTriggerEnter", route [3]);
		Frames ();
		Assert.Equal (5, PlayerPrefs.GetInt (StaticVariables.LevelPrefs));
		Assert.Equal (0, PlayerPrefs.GetInt (StaticVariables.ModePrefs));
		Assert.Equal (200, PlayerPrefs.GetInt (StaticVariables.Cash));
		// Each button must show the loading object at once and load its paired scene after a
		// frame.
		var buttons = new Action[] { game.NextLevelButton, game.HomeButtonLevelSuccess, game.RestartLevelSuccess, game.HomeButtonLevelFail, game.RestartLevelFail, game.HomeButtonPause };
		string[] scenes = { "CharachterSelection", "MainMenu", "GamePlayCity", "MainMenu", "GamePlayCity", "MainMenu" };
		for (int i = 0; i < buttons.Length; i++) {
			game.loading.SetActive (false);
			buttons [i] ();
			Assert.True (game.loading.activeSelf);
			Frames ();
			Assert.Equal (scenes [i], Active ());
		}
	}

	[Fact]
	public void J25_Landslide ()
	{
		Build (1);
		var slide = Add<LandSliding> ();
		(slide.Rocks, slide.NoOfRocks) = (Obj ("Rocks"), 2);
		var rocks = new [] { Obj ("Rock", false, slide.Rocks), Obj ("Rock", false, slide.Rocks) };
		var shake = game.MainCamera.GetComponent<RCC_Camera> ();
		Frames ();
		// A collider not tagged Player must not start the slide: the rocks stay hidden and there
		// is no shake.
		slide.gameObject.SendMessage ("OnTriggerEnter", With<CapsuleCollider> ("Rival").GetComponent<Collider> ());
		Frames ();
		Assert.False (rocks [0].activeSelf);
		Assert.Equal (0, shake.maxShakeAmount);
		car.tag = "Player";
		var player = car.AddComponent<CapsuleCollider> ();
		int vibrations = Handheld.vibrations;
		slide.gameObject.SendMessage ("OnTriggerEnter", player);
		Assert.True (rocks [0].activeSelf && rocks [1].activeSelf);
		// After the player enters, the shake steps 1 → 0.5 → 0.2 → 0 at about 1 s, 4 s and 6 s,
		// with one vibration at each step.
		foreach (float step in new [] { 1f, 0.5f, 0.2f, 0f }) {
			Assert.Equal (step, shake.maxShakeAmount);
			Assert.Equal (++vibrations, Handheld.vibrations);
			Seconds (step == 1 ? 1.05f : step == 0.5f ? 3 : 2);
		}
		// A second entry changes nothing, so the slide fires only once.
		slide.gameObject.SendMessage ("OnTriggerEnter", player);
		Frames ();
		Assert.Equal (0, shake.maxShakeAmount);
		Assert.Equal (vibrations, Handheld.vibrations);
	}
}
