/*
 * Seeds default saved values on first run and resets the time scale. In Start, each PlayerPrefs
 * key gets a default only when it is missing, so values already saved on later launches stay as
 * they are. The level, hard level, mode and cash keys each get one integer. Three key families
 * each get seven indexed entries: slot 0 starts at 1 and slots 1 through 6 start at 0.
 */
using UnityEngine;

public class PlayerPrf : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Time scale is global and outlives scene loads, so this restores normal speed in case an
		// earlier scene left it lower.
		Time.timeScale = 1f;

        if (!PlayerPrefs.HasKey (StaticVariables.LevelPrefs)) {
			PlayerPrefs.SetInt(StaticVariables.LevelPrefs,1);
			Debug.Log("Player Prefs Set For Levels: " + PlayerPrefs.GetInt(StaticVariables.LevelPrefs));
		}
        if (!PlayerPrefs.HasKey(StaticVariables.LevelPrefsHard))
        {
            PlayerPrefs.SetInt(StaticVariables.LevelPrefsHard, 1);
            Debug.Log("Player Prefs Set For Levels: " + PlayerPrefs.GetInt(StaticVariables.LevelPrefsHard));
        }

        if (!PlayerPrefs.HasKey (StaticVariables.ModePrefs)) {
			PlayerPrefs.SetInt(StaticVariables.ModePrefs,0);
			Debug.Log("Mode Prefs Value: " + PlayerPrefs.GetInt(StaticVariables.ModePrefs));
		}
		
		if (!PlayerPrefs.HasKey (StaticVariables.Cash)) {
			PlayerPrefs.SetInt(StaticVariables.Cash,0);
			Debug.Log("Player Prefs Set for Cash : " + PlayerPrefs.GetInt(StaticVariables.Cash));
		}


		// An indexed key is the prefix string with the number appended, such as prefix plus 0.
		// Slot 0 defaults to 1, while the loop below gives slots 1 to 6 the value 0.
		if (!PlayerPrefs.HasKey (StaticVariables.CharPrefs+0)) {
			PlayerPrefs.SetInt(StaticVariables.CharPrefs+0 ,1);
			Debug.Log("Player Prefs Set for character 0 : " + PlayerPrefs.GetInt(StaticVariables.CharPrefs+0));
		}
		// The bound of 7 covers slots 1 to 6, so with slot 0 each family has seven keys. Adding
		// slots means raising this limit in all three loops.
		for (int i = 1; i < 7; i++) {
			if (!PlayerPrefs.HasKey (StaticVariables.CharPrefs+i)) {
				PlayerPrefs.SetInt(StaticVariables.CharPrefs+i,0);
				Debug.Log("Player Prefs Set for character "+i +" : " + PlayerPrefs.GetInt(StaticVariables.CharPrefs+i));
			}
		}
		if (!PlayerPrefs.HasKey (StaticVariables.BikePrefs+0)) {
			PlayerPrefs.SetInt(StaticVariables.BikePrefs+0 ,1);
			Debug.Log("Player Prefs Set for character 0 : " + PlayerPrefs.GetInt(StaticVariables.BikePrefs+0));
		}
		for (int i = 1; i < 7; i++) {
			if (!PlayerPrefs.HasKey (StaticVariables.BikePrefs+i)) {
				PlayerPrefs.SetInt(StaticVariables.BikePrefs+i,0);
				Debug.Log("Player Prefs Set for character "+i +" : " + PlayerPrefs.GetInt(StaticVariables.BikePrefs+i));
			}
		}
		if (!PlayerPrefs.HasKey (StaticVariables.BikePrefs2+0)) {
			PlayerPrefs.SetInt(StaticVariables.BikePrefs2+0 ,1);
			Debug.Log("Player Prefs Set for character 0 : " + PlayerPrefs.GetInt(StaticVariables.BikePrefs2+0));
		}
		for (int i = 1; i < 7; i++) {
			if (!PlayerPrefs.HasKey (StaticVariables.BikePrefs2+i)) {
				PlayerPrefs.SetInt(StaticVariables.BikePrefs2+i,0);
				Debug.Log("Player Prefs Set for character "+i +" : " + PlayerPrefs.GetInt(StaticVariables.BikePrefs2+i));
			}
		}

	}
		
	
	
	// Update is called once per frame
	void Update () {
		
	}
}
