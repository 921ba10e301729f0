/*
 * Mode selection screen. The easy and hard buttons behave identically: each shows the loading
 * screen and loads LevelSelection. The back button loads CharachterSelection.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ModeSelectionUIControl : MonoBehaviour 
{
    public GameObject LoadingScreen;
	void Start () 
	{
		
	}
	
	
	void Update () 
	{
		
	}

    public void EasyModeButtonPressed()
    {

     

        LoadingScreen.SetActive(true);
        SceneManager.LoadScene("LevelSelection");
    }

    public void HardModeButtonPressed()
    {
       

        LoadingScreen.SetActive(true);
        SceneManager.LoadScene("LevelSelection");
    }
    public void BackButtonPressed()
    {

       

        LoadingScreen.SetActive(true);
        SceneManager.LoadScene("CharachterSelection");
    }
}
