/*
 * Main menu controller. It syncs the sound and vibration sliders with the shared StaticVariables
 * flags, and it applies the sound flag to the global audio listener on every frame. Its buttons
 * open the ad network's links or show a video ad before loading character selection.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenuUIControl : MonoBehaviour 
{

    public GameObject Loading;


    public GameObject soundB;
    public GameObject vibrationB;


    /// <summary>
    /// A slider value of 1 means on and 0 means off. The same convention is read back in sound and
    /// Vibration.
    /// </summary>
    void Start () 
	{
        // Home from a level's pause screen loads this scene while timeScale is still 0.
        Time.timeScale = 1;
        AdNetwork.showAdMob();

        if (StaticVariables.sound)
        {
            soundB.GetComponent<Slider>().value = 1;
        }
        else
        {
            soundB.GetComponent<Slider>().value = 0;
        }


        if (StaticVariables.vibration)
        {
            vibrationB.GetComponent<Slider>().value = 1;
        }
        else
        {
            vibrationB.GetComponent<Slider>().value = 0;
        }
    }
	
	void Update ()
    {
        // The global flag is re-applied every frame, so a change made by the slider takes effect
        // on the next frame.
        if (StaticVariables.sound)
        {
            AudioListener.volume = 1;
            AudioListener.pause = false;
           
        }
        else
        {
            AudioListener.volume = 0;
            AudioListener.pause = true;
            
        }
    }

    public void PlayButtonPressed()
    {
        

        AdNetwork.ShowUnityVideoAdd();
        // The loading panel is activated just before the scene load, which replaces this scene.
        Loading.SetActive(true);
        SceneManager.LoadScene("CharachterSelection");
    }

    public void RateusButton()
    {
        Application.OpenURL(AdNetwork.rateUsLink());
    }
    public void MoreAppsButton()
    {
        Application.OpenURL(AdNetwork.moreAppsLink());
    }
    public void sound()
    {
        // Only a value of exactly 1 counts as on. Any other value, such as 0.5 from a
        // non-whole-number slider, turns sound off.
        if (soundB.GetComponent<Slider>().value == 1)
        {
            StaticVariables.sound = true;
        }
        else
        {
            StaticVariables.sound = false;
        }
    }

    public void Vibration()
    {
        if (vibrationB.GetComponent<Slider>().value == 1)
        {
            StaticVariables.vibration = true;
        }
        else
        {
            StaticVariables.vibration = false;
        }
    }


}
