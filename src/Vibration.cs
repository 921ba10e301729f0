using UnityEngine;

/// <summary>
/// Vibrates the phone when the vibration setting is on.
/// </summary>
public static class Vibration
{
	public static void Vibrate ()
	{
		if (StaticVariables.vibration)
			Handheld.Vibrate ();
	}

	public static void Vibrate (long milliseconds)
	{
		Vibrate ();
	}
}
