using UnityEngine;

/// <summary>
/// State shared by every scene: save keys, the player's choices, settings and the running level's flags.
/// </summary>
public static class StaticVariables
{
	// Save keys
	public static string LevelPrefs = "Levels";
	public static string LevelPrefsHard = "LevelsHard";
	public static string ModePrefs = "Mode";
	public static string Cash = "Cash";
	public static string CharPrefs = "Chars";
	public static string BikePrefs = "Bikes";
	public static string BikePrefs2 = "BikesStyle2";

	// Choices
	public static int levelId = 1;
	public static int CharachterId;
	public static int BusID;
	public static int vehicalId;
	public static int bikeId;
	public static int style;
	public static int ControlMode;
	public static int price;
	public static int bikeprice;

	// Settings
	public static bool sound = true;
	public static bool vibration = true;

	// Running level
	public static int CurrentStop;
	public static int PickedCheckPoints;
	public static int TotalCheckPoints;
	public static bool walking = true;
	public static bool LevelFailed;
	public static bool LevelComplete;
	public static bool RaceStart;
	public static bool OneTime;
	public static bool dayTime;
	public static bool intractable;
	public static float Speed;
	public static GameObject ResetPosition;

	/// <summary>
	/// Puts the running level's state back to its start.
	/// </summary>
	public static void Reset ()
	{
		LevelFailed = false;
		LevelComplete = false;
		PickedCheckPoints = 0;
		RaceStart = false;
		OneTime = false;
		CurrentStop = 0;
		walking = true;
	}
}
