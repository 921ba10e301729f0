/*
 * Each LevelN handler stores N as the selected level and loads GamePlay only when N is at most the
 * saved unlocked count. For a locked level, levelId is still overwritten, but nothing loads and no
 * notice is shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelSelectionUI : MonoBehaviour
{
	public GameObject LoadingScreen;

	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void Level1(){

		// levelId is set before the check, so a refused press still changes the shared selection
		// that later scenes read.
		StaticVariables.levelId = 1;
		// GetInt returns 0 when the key is absent, so with nothing saved even level 1 is refused.
		if(StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
		{
			// The loading screen is activated first, so it can show while the scene loads.
			LoadingScreen.SetActive(true);
			SceneManager.LoadScene("GamePlay");
		}

	}
	public void Level2(){
		StaticVariables.levelId = 2;
		if(StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
		{
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
		}
	}
	public void Level3(){
		StaticVariables.levelId = 3;
		if(StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
        {
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
		}
	}
	public void Level4(){
		StaticVariables.levelId = 4;
		if(StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
        {
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
		}
	}
	public void Level5(){
		StaticVariables.levelId = 5;
		if(StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
        {
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
		}
	}
	public void Level6(){
		StaticVariables.levelId = 6;
		if(StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
        {
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
		}
	}
	public void Level7(){
		StaticVariables.levelId = 7;
		if(StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
        {
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
		}
	}
	public void Level8(){
		StaticVariables.levelId = 8;
		if(StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
        {
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
        }
	}
	public void Level9(){
		StaticVariables.levelId = 9;
		if(StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
        {
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
        }
	}
	/// <summary>
	/// Loads only when the saved count has reached 10, the highest value LevelUnlock saves.
	/// </summary>
	public void Level10(){
		StaticVariables.levelId = 10;
		if(StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
        {
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
        }
	}
}
