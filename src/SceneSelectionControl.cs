/*
 * Scene-select menu that reads the saved mode value once in Start and uses it both to show the
 * unlock notice and to gate the hill button. Each button shows the loading screen before loading
 * its scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneSelectionControl : MonoBehaviour {

	public GameObject LoadingScreen;
	public GameObject BackButton;

	public GameObject CompleteFiveLevelsToUnlockInst;


	int ModePrefs;

	// Use this for initialization
	void Start () {

		ModePrefs = PlayerPrefs.GetInt (StaticVariables.ModePrefs);

		if (ModePrefs == 0) {
			CompleteFiveLevelsToUnlockInst.SetActive (true);
		} else if (ModePrefs == 1) {
			CompleteFiveLevelsToUnlockInst.SetActive (false);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void CityButtonPressed()
	{
		LoadingScreen.SetActive (true);
        SceneManager.LoadScene ("LevelSelectionCity");
	}


	public void HillButtonPressed()
	{
		// Only mode value 1 opens the hill scene. With 0, the press does nothing and the notice
		// stays visible.
		if (ModePrefs == 1) {
			LoadingScreen.SetActive (true);
            SceneManager.LoadScene("LevelSelectionHill");
            
        }
	}



	public void BackButtonPressed()
	{
		LoadingScreen.SetActive (true);
        SceneManager.LoadScene ("CharachterSelection");
	}
}
