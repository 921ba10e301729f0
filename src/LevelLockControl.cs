using UnityEngine;

public class LevelLockControl : MonoBehaviour {

	// Use this for initialization
	
	public GameObject [] LockImages;
	int UnlockedLevels=1;
	/// <summary>
	/// timeScale is restored here because leaving gameplay from pause or settings loads a scene
	/// while it is still 0.
	/// </summary>
	void Start () {

		Time.timeScale=1f;
		UnlockedLevels = PlayerPrefs.GetInt(StaticVariables.LevelPrefs);

		// Hides the locks of the first UnlockedLevels entries, so 3 unlocked hides locks 0 to 2. A
		// missing key reads as 0 and every lock stays visible.
		for (int i = 0; i < (UnlockedLevels); i++) 
		{
			LockImages [i].SetActive (false);

		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
