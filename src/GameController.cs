/*
 * Runs one gameplay level, reading and writing shared state in StaticVariables. Awake rolls day or
 * night, places and activates the chosen vehicle at this level's start marker, and sets bike
 * textures; Start copies the sound and vibration settings into their sliders. Update counts the
 * level timer down while no overlay is open, switches audio listeners and HUD between play and
 * overlay, and turns a timeout, a full water gauge or LevelFailed into the fail screen, and
 * LevelComplete into a cash award, an unlock and the complete screen. Button handlers pause
 * through Time.timeScale, reset the vehicle and load scenes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameController : MonoBehaviour
{
	public GameObject PlayerCarPositions;
	public GameObject FinishCamPosition;

	public GameObject[] Cars;
	public Texture[] BikeColor;
	public Texture[] bike2Color;
	public Material bikemeterial;
	public Material bike2Meterial;

	public GameObject Controls;

	public GameObject LevelCompleteScreen;
	public GameObject LevelFailScreen;
	public GameObject PauseScreen;

	public GameObject MainCamera;
	public GameObject RateUs;
	public GameObject settings;
	public GameObject PauseButton;
	public GameObject TimePanel;
	public GameObject CashPanel;
	public GameObject resetButton;
	public GameObject soundB;
	public GameObject vibrationB;
	public GameObject SettingB;
	public GameObject audiolisner2;
	public GameObject[] terrains;

	public float[] LevelTimes;
	public int[] CashAwards;

	public Text TimeText;
	public Text LevelFailInst;
	public Text levelFailTitle;
	public Text leveltext;

	public Fading Fade;

	bool OnlyOnce;
	/// <summary>
	/// Keeps LevelCompleteSub from being started more than once, although the complete branch runs
	/// every frame.
	/// </summary>
	bool OneCall;
	public GameObject lookAt;
	int resetCount;

    public GameObject Levels;
    public GameObject PickUpSoundSource;
    public AudioClip PickUpSound;

    public AudioClip WinAudioClip;

    public Image waterLevel;
    public GameObject waterLevelBack;
    public GameObject loading;
    int DayTime, rainBool;
     
    private void Awake()
    {
        loading.SetActive(false);
        // Pause and settings leave timeScale at 0, and it persists across scene loads, so a scene
        // loaded from the pause menu would otherwise start frozen.
        Time.timeScale = 1;
        StaticVariables.Reset();
        ///////Day time
        DayTime = Random.Range(0, 100) % 2;
        // Integer Random.Range excludes 100, so the rolls are 0 to 99 and modulo 2 gives 0 or 1
        // with equal odds.
        rainBool = Random.Range(0, 100) % 2;
        // An odd roll gives day: full ambient light and fine terrain detail (pixel error 1). Night
        // uses zero ambient and pixel error 150, which renders the terrain coarser.
        if (DayTime == 1)
        {
            RenderSettings.ambientIntensity = 1.0f;
            StaticVariables.dayTime = true;
            // terrains, like LevelTimes, CashAwards and the start markers, use levelId - 1.
            terrains[StaticVariables.levelId - 1].GetComponent<Terrain>().heightmapPixelError = 1;
        }
        else
        {
            RenderSettings.ambientIntensity = 0f;
            StaticVariables.dayTime = false;
            terrains[StaticVariables.levelId - 1].GetComponent<Terrain>().heightmapPixelError = 150;
        }
        ///////Day time

        PlayerCarPositions = PlayerCarPositions.transform.GetChild(StaticVariables.levelId - 1).gameObject;
        // PlayerCarPositions has just been replaced by its child for this level, so level 3 uses
        // child 2; that marker places the vehicle now and is kept below as the reset point.
        MainCamera.GetComponent<RCC_Camera>().SetPlayerCar(Cars[StaticVariables.vehicalId]);
		Cars[StaticVariables.vehicalId].transform.position = PlayerCarPositions.transform.position;
		Cars[StaticVariables.vehicalId].transform.rotation = PlayerCarPositions.transform.rotation;
		Cars[StaticVariables.vehicalId].SetActive(true);
        // reset() reads this to return the vehicle to the level start.
        StaticVariables.ResetPosition = PlayerCarPositions.gameObject;


        // bikeId indexes both texture arrays, so each needs at least bikeId + 1 entries; the
        // change applies to every renderer sharing these materials.
        bikemeterial.mainTexture = BikeColor[StaticVariables.bikeId];
        bike2Meterial.mainTexture = bike2Color[StaticVariables.bikeId];
        Debug.Log(StaticVariables.bikeId);
        // Any bike choice other than 0 switches the chosen vehicle to all-wheel drive.
        if (StaticVariables.bikeId >= 1)
        {
            Cars[StaticVariables.vehicalId].GetComponent<RCC_CarControllerV3>()._wheelTypeChoise = RCC_CarControllerV3.WheelType.AWD;
        }

    }

    void Start()
	{
		resetCount=0;
		// Sliders hold 1 for on and 0 for off; sound() and Vibration() read them back into
		// StaticVariables.
		if(StaticVariables.sound==true)
		{
			soundB.GetComponent<Slider>().value=1f;
		}
		else
		{
			soundB.GetComponent<Slider>().value=0f;
		}


		if(StaticVariables.vibration==true)
		{
			vibrationB.GetComponent<Slider>().value=1f;
		}
		else
		{
			vibrationB.GetComponent<Slider>().value=0f;
		}
		StartCoroutine(LateCamera());

    }

    void Update()
    {
		if (StaticVariables.RaceStart && OnlyOnce==false)
		{
            OnlyOnce =true;
		}

		// Play state means none of the four overlays is active; only then does the timer run and
		// the HUD show.
		if (PauseScreen.activeInHierarchy==false && LevelCompleteScreen.activeInHierarchy==false && LevelFailScreen.activeInHierarchy == false&& settings.activeInHierarchy==false)
        {
			// Decrements the array entry in place, about 1 per second; reloading the scene
			// restores the inspector value.
			LevelTimes[StaticVariables.levelId-1]-=Time.deltaTime;
			MainCamera.GetComponent<AudioSource>().mute=false;
			if(StaticVariables.sound == true) 
			{
				// Only one listener is enabled at a time: the main camera's during play and
				// audiolisner2 while an overlay is open; with sound off, both are disabled and
				// global audio is silenced and paused.
				MainCamera.GetComponent<AudioListener>().enabled= true;
				audiolisner2.GetComponent<AudioListener>().enabled = false;
				AudioListener.volume= 1f;
				AudioListener.pause = false;
			}
			else
			{
				AudioListener.volume= 0f;
				AudioListener.pause = true;
				audiolisner2.GetComponent<AudioListener>().enabled = false;
				MainCamera.GetComponent<AudioListener>().enabled= false;


			}

			CommonControlsON();
			Controls.SetActive(true);
            // The gauge background shows only when the fill is above 0.01.
            if (waterLevel.fillAmount <= 0.01)
            {
                waterLevelBack.SetActive(false);
            }
            else if (waterLevel.fillAmount > 0.01)
            {
                waterLevelBack.SetActive(true);
            }
            // A fill of 0.9 or more drowns the player unless the level is already complete.
            if(waterLevel.fillAmount >= 0.9 && StaticVariables.LevelComplete==false)
            {
                StaticVariables.LevelFailed = true;
            }
		}	

		else if (PauseScreen.activeInHierarchy == true || LevelCompleteScreen.activeInHierarchy == true || LevelFailScreen.activeInHierarchy == true || settings.activeInHierarchy==true)
        {
			// With an overlay open, the timer is not decremented, camera audio is muted and the
			// HUD is hidden.
			MainCamera.GetComponent<AudioSource>().mute=true;
			if(StaticVariables.sound == true) 
			{
				MainCamera.GetComponent<AudioListener>().enabled= false;
				audiolisner2.GetComponent<AudioListener>().enabled = true;
				AudioListener.volume= 1f;
				AudioListener.pause = false;
			}
			else
			{
				AudioListener.volume= 0f;
				AudioListener.pause = true;
				audiolisner2.GetComponent<AudioListener>().enabled = false;
				MainCamera.GetComponent<AudioListener>().enabled= false;


			}
			CommonControlsOFF();
			Controls.SetActive(false);

		}


		TimeText.text = time.ToHourseMinutesSeconds(LevelTimes[StaticVariables.levelId-1]);


		// Timeout is checked before drowning, so when both hold the title reads "Time Over!". A
		// completed level does not time out, and a timed-out one counts as failed, so a later Finish
		// does not complete it.
		if((LevelTimes[StaticVariables.levelId-1]<=0 && StaticVariables.LevelComplete == false) || StaticVariables.LevelFailed == true)
        {
			if (LevelTimes[StaticVariables.levelId-1]<=0 )
            {
                StaticVariables.LevelFailed = true;
                levelFailTitle.text = "Time Over!";
				LevelFailInst.text = "You Must Complete The Challenge Within Given Time";
            }

			else if ( StaticVariables.LevelFailed == true)
			{
                levelFailTitle.text = "Drowned!";
				
				LevelFailInst.text = "Sorry But You Are Gone With Fishes...";
			}

			// This block runs on every frame that the condition holds, so a new LevelFailSub
			// starts each frame; the first one shows the screen 2.5 s later, and from then on the
			// overlay stops the timer.
			CommonControlsOFF();
			Controls.SetActive(false);
			
			StartCoroutine(LevelFailSub());
			

		}

		if (StaticVariables.LevelComplete == true)
        {
			// OneTime makes the cash award and unlock happen once, although this block runs every
			// frame after completion.
			if(StaticVariables.OneTime==false)
			{
				AwardCash();
                LevelUnlock();
                StaticVariables.OneTime=true;
			}

			CommonControlsOFF();
			Controls.SetActive(false);
			
			if(OneCall==false)
			{
				OneCall =true;
				StartCoroutine(LevelCompleteSub());
			}
			
		}

	}
	

	IEnumerator LevelFailSub()
    {
		
        // The two waits add up to 2.5 s of scaled time, so they stall while timeScale is 0.
        yield return new WaitForSeconds(1.5f);
		yield return new WaitForSeconds(1f);

        LevelFailScreen.SetActive(true);

		
	}

	IEnumerator LevelCompleteSub()
    {
        yield return new WaitForSeconds(1f);
	
		// The rating prompt follows the complete screen by one more second.
		LevelCompleteScreen.SetActive(true);
		yield return new WaitForSeconds(1f);
		RateUs.SetActive(true);
	}

    public void LevelUnlock()
    {
        // Unlocks only when finishing the highest unlocked level below 10: with 4 saved, finishing
        // level 4 saves 5, while replaying level 2 changes nothing.
        if (StaticVariables.levelId == PlayerPrefs.GetInt(StaticVariables.LevelPrefs) && StaticVariables.levelId<10)		
        {
            PlayerPrefs.SetInt(StaticVariables.LevelPrefs, PlayerPrefs.GetInt(StaticVariables.LevelPrefs)+1);
			
		}
        // Completing the fifth level unlocks hill mode.
        if (StaticVariables.levelId == 5)
            PlayerPrefs.SetInt(StaticVariables.ModePrefs, 1);
	}

	/// <summary>
	/// The cast binds to seconds before dividing, so 125.7 gives 125 / 60 = 2 minutes and secs 5.7,
	/// truncated to 5 when formatted; the minutes-only form is used when the formatted seconds are
	/// "00".
	/// </summary>
	string ToMinutesSeconds(float seconds)
    {
		float secs = seconds % 60;

		int minutes = (int) seconds/60;

        if(time.ToDualDigit((int)secs) != "00")
        {
    		return  time.ToDualDigit(minutes) + "Min, " + time.ToDualDigit((int)secs)+"Sec";
        }
        else
        {
    		return  time.ToDualDigit(minutes) + "Minutes";
        }
    }

	public void CommonControlsON()
    {
		PauseButton.SetActive(true);
		TimePanel.SetActive(true);
		CashPanel.SetActive(true);
		resetButton.SetActive(true);
		SettingB.SetActive(true);
    }

    public void CommonControlsOFF()
    {
        // Unlike CommonControlsON, this also hides the water gauge background, which Update shows
        // again during play when the fill is above 0.01.
        waterLevelBack.SetActive(false);
		PauseButton.SetActive(false);
		TimePanel.SetActive(false);
		CashPanel.SetActive(false);
		resetButton.SetActive(false);
		SettingB.SetActive(false);
	}


	public void AwardCash() 
	{
        // Adds this level's award, indexed by levelId - 1, to the saved cash total.
        PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) + CashAwards[StaticVariables.levelId - 1]);
    }


	public void NextLevelButton()
    {
        loading.SetActive(true);
		// Next goes back to vehicle selection, while the restart handlers load GamePlayCity.
		SceneManager.LoadScene("CharachterSelection");
    }
	
	
	public void HomeButtonLevelSuccess()
    {
        loading.SetActive(true);
		SceneManager.LoadScene("MainMenu");
    }

	public void RestartLevelSuccess()
    {
        loading.SetActive(true);
		SceneManager.LoadScene("GamePlayCity");
    }

	public void HomeButtonLevelFail()
    {
        loading.SetActive(true);
		SceneManager.LoadScene("MainMenu");

    }

	public void RestartLevelFail()
    {
        loading.SetActive(true);
		SceneManager.LoadScene("GamePlayCity");
    }

	public void PauseButtonPressed()
    {
		MainCamera.GetComponent<RCC_Camera>().enabled=false;
		// A timeScale of 0 stops the timer and scaled coroutines; the camera script stays off
		// until resume re-enables it.
		Time.timeScale =0f;
		PauseScreen.SetActive(true);
    }
	public void ResumeButtonPressed()
    {
		Time.timeScale =1f;
		PauseScreen.SetActive(false);
		settings.SetActive(false);
		// Time is unfrozen first, so the short wait in LateCamera can elapse.
		StartCoroutine(LateCamera());
    }
	
	public void HomeButtonPause()
    {
        loading.SetActive(true);
		SceneManager.LoadScene("MainMenu");
    }

	public void RestartButtonPause()
    {
        loading.SetActive(true);
		SceneManager.LoadScene("GamePlayCity");
    }

	public void ResetBike()
    {
		resetCount++;
		StartCoroutine(reset());
	}

	IEnumerator reset()
	{
		// The vehicle is moved to the start marker while the screen is faded out, then the fade is
		// reversed.
		Fade.BeginFade(1);
		yield return new WaitForSeconds(1.0f); 
		Cars[StaticVariables.vehicalId].transform.position = StaticVariables.ResetPosition.transform.position;
		Cars[StaticVariables.vehicalId].transform.rotation = StaticVariables.ResetPosition.transform.rotation;
		Fade.BeginFade(-1);
	}

	public void RateUsButton()
    {
		RateUs.SetActive(false);
    }	
	public void rateUsCenecle()
    {
		RateUs.SetActive(false);
    }

	public void changeLevel()
    {
		// Counts up through 13 and then wraps: 12 becomes 13, and 13 becomes 1.
		if(StaticVariables.levelId<=12)
        {
			StaticVariables.levelId++;
        }
        else
        {
			StaticVariables.levelId=1;
        }

		leveltext.text=StaticVariables.levelId.ToString();
    }

	IEnumerator LateCamera()
	{
		// The wait is in scaled time, so enabling happens on a later frame and never while paused.
		yield return new WaitForSeconds(0.001f); 
		MainCamera.GetComponent<RCC_Camera>().enabled=true;

    }

	public void settingsB()
	{
		MainCamera.GetComponent<RCC_Camera>().enabled=false;
		Time.timeScale =0f;
		settings.SetActive(true);

	}
	public void sound()
	{
		// Only a value of exactly 1 turns sound on; any other slider value turns it off.
		if(soundB.GetComponent<Slider>().value==1)
			StaticVariables.sound=true;
		else
			StaticVariables.sound=false;
	}

    public void Vibration()
    {
        // Same exact-1 rule as sound(), for the vibration flag.
        if (vibrationB.GetComponent<Slider>().value == 1)
            StaticVariables.vibration = true;
		else
			StaticVariables.vibration = false;
	}
}
