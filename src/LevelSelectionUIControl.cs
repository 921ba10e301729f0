/*
 * Start requests an AdMob ad and, once the saved unlocked count is at least 2, a Chartboost ad;
 * Update keeps global volume in step with the sound setting every frame. Play loads GamePlay when
 * the selected levelId is unlocked; otherwise it swaps the buttons for a notice, and the OK
 * handler swaps them back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class LevelSelectionUIControl : MonoBehaviour
{
	public GameObject LoadingScreen;
	public GameObject CompletePreviousLevelToUnlockInst;
	public GameObject BackButton;
    public GameObject WatchVideoButton;
    public GameObject PlayButton;
	// Use this for initialization
	void Start ()
    {
        AdNetwork.showAdMob();
        // A missing key reads as 0, so the second ad is skipped until a level has been unlocked.
        if (PlayerPrefs.GetInt(StaticVariables.LevelPrefs) >= 2)
        {
		    AdNetwork.ShowChartBoost();
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (StaticVariables.sound == true)
        {
            AudioListener.volume = 1;
        }else
            AudioListener.volume = 0;
    }
    public void PlayButtonPressed()
    {
        // levelId is chosen elsewhere; this compares it with the saved unlocked count.
        if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
        {
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
        }else
        {
            // All three buttons are hidden, so the notice's OK handler is the only way back.
            PlayButton.SetActive(false);
            BackButton.SetActive(false);
            WatchVideoButton.SetActive(false);
            CompletePreviousLevelToUnlockInst.SetActive(true);
        }
    }
    public void CompletePreviousLevelInstOKPressed()
    {
        PlayButton.SetActive(true);
        BackButton.SetActive(true);
        WatchVideoButton.SetActive(true);
        CompletePreviousLevelToUnlockInst.SetActive(false);
    }
    public void BackButtonPressed()
    {
        LoadingScreen.SetActive(true);
        SceneManager.LoadScene("CharachterSelection");
    }
}
