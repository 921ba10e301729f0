/*
 * Runs one level of the bus game. Start resets shared state, and SetupGame places the chosen bus,
 * the player and the level behind the objective screen. The player walks to the bus, and EnterBus
 * plays the boarding sequence and hands over driving controls. At each stop, PickPessenger or
 * DropPessengers parks the bus. GateOpenButton and GateCloseButton run the door and the
 * passengers, and then ResumeBus moves on to the next stop or Finish ends the level. Update counts
 * the level timer down and watches the water gauge; either one can start Fail.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MainScript : MonoBehaviour 
{
    [Header("Player")]
	public GameObject Player;


	[Header("Selection")]
	public BusObject[] BusesObj;

	[Header("Controls")]
	public GameObject Controls;
	public Button[] buttonss;

	[Header("UI")]
	public UI CanvasObject;
	public bool CanControl;


	/// <summary>
	/// Lets the time-out branch in Update run only once, because LevelTime keeps falling below zero
	/// afterwards.
	/// </summary>
	bool Ontime = true;

	[Header("Audio")]
	public AudioListener listner;
	public AudioSource SoundSource;
	public AudioClip PickUpSound;
	public AudioClip WinAudioClip;

	[Header("Camera")]
	public Fading Fade;
	public GameObject BusCamera;
	public GameObject PlayerCamera;
	public GameObject lookAt;
	/// <summary>
	/// Indexed by StaticVariables.levelId - 1, because levelId is 1-based. BusesObj, by contrast,
	/// is indexed by BusID directly.
	/// </summary>
	public LevelNo[] LevelObject;




	[Header("Test IDs")]
	[Range(1, 8)]
	public int levelID = 1;
	[Range(1, 6)]
	public int BusID = 1;




	void Awake()
	{
		Debug.Log("Bus ID : " + StaticVariables.BusID);
	}

    void Start()
    {
        // A reload through ResetPause can reach this point with timeScale still 0 from the pause
        // screen.
        Time.timeScale = 1;

        AdNetwork.showAdMob();
        // Reset runs before SetupGame, so the setup reads the shared state as Reset leaves it.
        StaticVariables.Reset();
        SetupGame();
	}
	
	
	void Update () 
	{
		// The timer only runs while TimePanel is active. ControlsOn and ControlsOff toggle that
		// panel, so the clock stands still while the player walks, during stop sequences and while
		// the game is paused.
		if(CanvasObject.TimePanel.activeInHierarchy)
        { 
 			// The decrement writes back into the level's LevelTime, and the new value is what gets
 			// displayed. For example, 90 with a 0.02 s frame becomes 89.98.
 			CanvasObject.TimeText.text = time.ToHourseMinutesSeconds(LevelObject[StaticVariables.levelId -1].LevelTime-=Time.deltaTime);
			if(LevelObject[StaticVariables.levelId -1].LevelTime<0 && Ontime)
			{
				Ontime = false;

				// A level that is already won or lost is never failed again by the clock.
				if(!StaticVariables.LevelComplete && !StaticVariables.LevelFailed)
				{
				StaticVariables.LevelFailed = true;
				CanvasObject.FailTextTitle.text ="Time's Out";
				CanvasObject.FailText.text =CanvasObject.TimeUpString;
				StartCoroutine(Fail());

				}
			}
				
			}
 			// The water check runs every frame, even when the timer panel is hidden.
 			Water();		
	}




	void Water()
	{

		// The gauge backing is shown only while the fill is above 0.01.
		if(CanvasObject.waterLevel.fillAmount<=0.01)
		{
			CanvasObject.waterLevelBack.SetActive(false);
		}
		else if(CanvasObject.waterLevel.fillAmount>0.01)
		{
			CanvasObject.waterLevelBack.SetActive(true);
		}
		else
		{
			CanvasObject.waterLevelBack.SetActive(false);
		}

		// A fill of 0.9 or more fails the level once. The message depends on whether the character
		// was walking or driving at that moment.
		if(CanvasObject.waterLevel.fillAmount >= 0.9  && !StaticVariables.LevelComplete && !StaticVariables.LevelFailed)
		{
			StaticVariables.LevelFailed = true;
			if(StaticVariables.walking)
			{
				CanvasObject.FailTextTitle.text = "Driver Drowned!";
				CanvasObject.FailText.text ="Your Character Drowned In The River... Be Careful Next Time...";
			
			}
			else
			{
				CanvasObject.FailTextTitle.text = "Bus Drowned!";
				CanvasObject.FailText.text = CanvasObject.ChainBreakString;
			
			}
			StartCoroutine(Fail());

		}
		// After any failure, waterLevelP is hidden again on every frame, whatever caused the
		// failure.
		if(StaticVariables.LevelFailed)
		{
			CanvasObject.waterLevelP.SetActive(false);
		}
	}



	/// <summary>
	/// The order of these calls matters. CloseAllBuses hides every bus before SetBusPosition shows
	/// only the chosen one. The controls, joystick and buttons all start off, and ObjectiveOK
	/// switches on the joystick. SetFinalWaypoint prepares the current stop's passengers before any
	/// of them move.
	/// </summary>
	void SetupGame()
	{

		CloseAllBuses();
		CanvasObject.ObjectiveID.text = time.ToDualDigit(StaticVariables.levelId);
		
        CanvasObject.ObjectiveText.text = CanvasObject.ObjectiveString;
        BusCamera.SetActive(false);
		PlayerCamera.SetActive(true);
		// The current stop's CP stays off until EnterBus activates it after boarding.
		LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].CP.SetActive(false);
		ControlsOff();
		JoyStick(false);
		ControlsIntractable(false);
		SetBusPosition();
		SetFinalWaypoint();
		SetPlayerPosition();
		SetLevelObjects();

		BusPessengers(false);
		Player.SetActive(true);

		CanvasObject.ObjectiveScreen.SetActive(true);
	}
	void CloseAllBuses()
	{
		for(int i=0;i<BusesObj.Length;i++)
		{
			BusesObj[i].Bus.SetActive(false);
		}
	}

	void SetLevelObjects()
	{
		for (var i = 0; i < LevelObject.Length; i++)
		{
			// Only the entry at levelId - 1 is activated. For example, levelId 3 activates index 2
			// and deactivates every other index.
			if(StaticVariables.levelId-1 == i)
			{
				LevelObject[StaticVariables.levelId-1].Level.SetActive(true);
			}
			else
			{
				LevelObject[i].Level.SetActive(false);
			}
		}
	}

	void SetPlayerPosition()
	{
		Player.transform.position = LevelObject[StaticVariables.levelId-1].PlayerPosition.transform.position;
		Player.transform.rotation = LevelObject[StaticVariables.levelId-1].PlayerPosition.transform.rotation;
		Player.SetActive(true);
		// The driver stays hidden while the player walks, and EnterBus shows the driver.
		BusesObj[StaticVariables.BusID].Driver.SetActive(false);
	}

	void SetBusPosition()
	{
	
		BusesObj[StaticVariables.BusID].Bus.transform.position = LevelObject[StaticVariables.levelId-1].BusPosition.transform.position;
		BusesObj[StaticVariables.BusID].Bus.transform.rotation = LevelObject[StaticVariables.levelId-1].BusPosition.transform.rotation;
		BusesObj[StaticVariables.BusID].Bus.SetActive(true);
	}

	/// <summary>
	/// Snaps the chosen bus to the current stop's BusPosition. PickPessenger and DropPessengers
	/// call this while the screen is faded.
	/// </summary>
	void SetBusNewPosition()
	{
		BusesObj[StaticVariables.BusID].Bus.transform.position = LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].BusPosition.transform.position;
		BusesObj[StaticVariables.BusID].Bus.transform.rotation = LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].BusPosition.transform.rotation;
		BusesObj[StaticVariables.BusID].Bus.SetActive(true);
	}

	/// <summary>
	/// At a boarding stop (In is true), each passenger's last waypoint is replaced with the bus's
	/// FinalWayPoint, so the walk ends at the bus. At an alighting stop, the passengers are hidden
	/// and their first waypoint becomes FinalWayPoint, so the walk starts there. Each passenger
	/// needs at least one waypoint.
	/// </summary>
	void SetFinalWaypoint()
	{
		for (int i = 0; i < LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].Pesengers.Length; i++)
		{
			if(LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].In)
			{
			
				int lastWaypoint = LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].Pesengers[i].Characher.GetComponent<CharacterMovement>().waypoint.Length-1;
				LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].Pesengers[i].Characher.GetComponent<CharacterMovement>().waypoint[lastWaypoint] = BusesObj[StaticVariables.BusID].FinalWayPoint.transform;
			}
			else
			{
				LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].Pesengers[i].Characher.SetActive(false);
				LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].Pesengers[i].Characher.GetComponent<CharacterMovement>().waypoint[0] = BusesObj[StaticVariables.BusID].FinalWayPoint.transform;

			}
		}
	}

	void GameStart()
	{
		StartCoroutine(WaitforRaceStart(0));
	}

    /// <summary>
    /// Activates or deactivates an object after a delay. The Time parameter hides UnityEngine.Time
    /// inside this method.
    /// </summary>
    IEnumerator Wait(GameObject Obj, float Time, bool action)
    {
        yield return new WaitForSeconds(Time);
        Obj.SetActive(action);
    }

    /// <summary>
    /// Makes the buttons interactable and sets CanControl after waitTime seconds. GameStart passes
    /// 0.
    /// </summary>
    IEnumerator WaitforRaceStart(float waitTime)
	{

		yield return new WaitForSeconds(waitTime);
		ControlsIntractable(true);
		CanControl = true;
	}

	/// <summary>
	/// PlayerTrigger calls this when the player reaches the bus. ResumeBus calls it after every
	/// stop that is not the last, so the boarding sequence plays again between stops.
	/// </summary>
	public void EnterBusCall()
	{
		StartCoroutine(EnterBus());
	}

	/// <summary>
	/// Takes about ten seconds. First there is a one-second BeginFade(1). Then comes an
	/// eight-second animation with the player and both cameras off. After another one-second fade,
	/// the bus camera and driving controls appear. Because ControlsOn shows TimePanel, the level
	/// timer first starts counting here.
	/// </summary>
	public IEnumerator EnterBus()
	{

		Fade.BeginFade(1);
		yield return new WaitForSeconds(1);



		Player.SetActive(false);
		BusCamera.SetActive(false);
		PlayerCamera.SetActive(false);
		BusesObj[StaticVariables.BusID].Driver.SetActive(true);
		JoyStick(false);
		ControlsIntractable(false);
		BusesObj[StaticVariables.BusID].Anim.SetActive(true);
		// The engine is started before the animation plays, while the controls are still disabled.
		BusesObj[StaticVariables.BusID].Bus.GetComponent<RCC_CarControllerV3>().KillOrStartEngine(true);

		Fade.BeginFade(-1);
		yield return new WaitForSeconds(8);

		Fade.BeginFade(1);
		yield return new WaitForSeconds(1);
		BusesObj[StaticVariables.BusID].Anim.SetActive(false);
		BusCamera.SetActive(true);

		ControlsOn();
		ControlsIntractable(true);
		// The current stop's CP is activated only once the player can drive.
		LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].CP.SetActive(true);
		BusesObj[StaticVariables.BusID].Bus.GetComponent<Trigger>().udate();

		Fade.BeginFade(-1);
	}

	/// <summary>
	/// LevelComplete is set first, so during the two-second wait neither the timer nor the water
	/// check can fail a level that is already won.
	/// </summary>
	public IEnumerator Finish()
	{
		StaticVariables.LevelComplete = true;
		AdNetwork.stopAdMob();

		CanControl = false;
		ControlsIntractable(false);
		CanvasObject.waterLevelP.SetActive(false);
		CanvasObject.CompleteText.text = CanvasObject.LevelComplateString;
		yield return new WaitForSeconds(2);
		ControlsOff();
		// Cash and the unlock count are written to PlayerPrefs before the complete screen appears,
		// and the rate panel follows one second later.
		AwardCash();
		LevelUnlock();
		CanvasObject.CompleteScreen.SetActive(true);
        StartCoroutine(Wait(CanvasObject.RateUs, 1, true));
    }

	/// <summary>
	/// Callers set LevelFailed before starting this coroutine. The controls are shut off at once,
	/// and the fail screen follows one second later.
	/// </summary>
	public IEnumerator Fail()
	{
		AdNetwork.stopAdMob();

		JoyStick(false);
		ControlsIntractable(false);
		yield return new WaitForSeconds(1);
		ControlsOff();
		CanvasObject.FailScreen.SetActive(true);
	}

	/// <summary>
	/// Shows the joystick for walking, and GameStart then makes the buttons interactable.
	/// </summary>
	public void ObjectiveOK()
	{
		CanvasObject.ObjectiveScreen.SetActive(false);
		JoyStick(true);
		ControlsIntractable(false);
		GameStart();

	}

	void ControlsOn()
	{
		CanvasObject.camButton.SetActive(true);
		CanvasObject.settingsButton.SetActive(true);
		CanvasObject.waterLevelBack.SetActive(true);
		listner.enabled = true;
		CanvasObject.CashPanal.SetActive(true);
		CanvasObject.TimePanel.SetActive(true);
		Controls.SetActive(true);
	}

	void ControlsOff()
	{
		CanvasObject.camButton.SetActive(false);
		CanvasObject.settingsButton.SetActive(false);
		CanvasObject.waterLevelBack.SetActive(false);
		listner.enabled = false;
		CanvasObject.CashPanal.SetActive(false);
		CanvasObject.TimePanel.SetActive(false);
		Controls.SetActive(false);
	}

	/// <summary>
	/// Shows or hides the joystick by enabling its two Image components, while the objects
	/// themselves stay active.
	/// </summary>
	void JoyStick(bool Action)
	{
		CanvasObject.Nob.GetComponent<Image>().enabled = Action;
		CanvasObject.BackGround.GetComponent<Image>().enabled = Action;
	}

	void ControlsIntractable(bool action)
	{
		// The state is also recorded in the shared StaticVariables.intractable flag.
		StaticVariables.intractable =action;
		for(int i=0;i<buttonss.Length;i++)
		{
			buttonss[i].interactable = action;

		}
	}

	/// <summary>
	/// Scene reloads work because Start resets timeScale and shared state each time GamePlay loads.
	/// In the button handlers below, the ad calls run before each load.
	/// </summary>
	public void Reset()
	{
		Application.LoadLevel("GamePlay"); 
	}
	/// <summary>
	/// Setting timeScale to 0 stops deltaTime and the scaled waits in running coroutines.
	/// ControlsOff also hides TimePanel. RCC_Camera stays disabled until LateCamera turns it back
	/// on.
	/// </summary>
	public void PauseButton()
	{
		AdNetwork.stopAdMob();
        CanvasObject.waterLevelP.SetActive(false);
        AdNetwork.ShowChartBoost();
		BusCamera.GetComponent<RCC_Camera>().enabled = false;
        Time.timeScale = 0;
		ControlsOff();
		ControlsIntractable(false);
		JoyStick(false);
		CanvasObject.PauseScreen.SetActive(true);
	}

	public void ResumeButton()
	{
		Time.timeScale = 1;
        CanvasObject.waterLevelP.SetActive(true);
        AdNetwork.showAdMob();

        ControlsIntractable(true);
	    // A walking player gets back only the joystick. A driving player gets all controls back,
	    // which also shows TimePanel again.
	    if(StaticVariables.walking)
		{
			JoyStick(true);
		}	
		else
		{
			ControlsOn();
		}
		StartCoroutine(LateCamera());
		CanvasObject.PauseScreen.SetActive(false);
	}

	public void ResetPause()
	{
		Application.LoadLevel("GamePlay");
	}
	public void HomePause()
	{
		Application.LoadLevel("MainMenu");
	}

	public void NextFinish()
	{
		AdNetwork.showAdMobInterstitialBackUnity();
		Application.LoadLevel("CharachterSelection");
	}
	public void ResetFinish()
	{
		AdNetwork.ShowChartBoost();
		Application.LoadLevel("GamePlay");
	}
	public void HomeFinish()
	{
		
		AdNetwork.ShowChartBoost();
		Application.LoadLevel("MainMenu");
	}
	public void ResetFail()
	{
		AdNetwork.ShowChartBoost();
		Application.LoadLevel("GamePlay");
	}
	public void HomeFail()
	{
		
		AdNetwork.ShowChartBoost();
		Application.LoadLevel("MainMenu");
	}


    public void RateUS()
    {
        CanvasObject.RateUs.SetActive(false);
        Application.OpenURL(AdNetwork.rateUsLink());
    }

    public void RateUsLater()
    {
        CanvasObject.RateUs.SetActive(false);
    }


    /// <summary>
    /// Raises the stored unlock count by one only when this level is the highest unlocked level and
    /// not the last one. For example, with 8 levels and a stored count of 3, finishing level 3
    /// stores 4. Finishing level 2, or finishing level 8, changes nothing.
    /// </summary>
    public void LevelUnlock()
	{

		if(StaticVariables.levelId == PlayerPrefs.GetInt(StaticVariables.LevelPrefs) && StaticVariables.levelId < LevelObject.Length)
		{
			PlayerPrefs.SetInt(StaticVariables.LevelPrefs,(PlayerPrefs.GetInt(StaticVariables.LevelPrefs)+1));
		}
	}

	public void AwardCash()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first reward is added to 0.
		PlayerPrefs.SetInt(StaticVariables.Cash,PlayerPrefs.GetInt(StaticVariables.Cash)+LevelObject[StaticVariables.levelId-1].RewardCash);
	}

	/// <summary>
	/// While the screen is faded, this plays the stop's animation, snaps the bus to the stop and
	/// makes its Rigidbody kinematic. The CP is shown again unless this is the last stop, and the
	/// door opens two seconds later.
	/// </summary>
	public IEnumerator PickPessenger()
	{
		Fade.BeginFade(1);
		yield return new WaitForSeconds(1);
		BusCamera.SetActive(false);
		ControlsIntractable(false);
		Debug.Log("Pick pessenger");

		LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].Animation.SetActive(true);
		SetBusNewPosition();
		ControlsOff();

		yield return new WaitForSeconds(0.5f);

		BusesObj[StaticVariables.BusID].Bus.GetComponent<Rigidbody>().isKinematic = true;

		if(!LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].IsLastStop)
			LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].CP.SetActive(true);


		StartCoroutine(GateOpenButton(2));

		Fade.BeginFade(-1);

	}

	/// <summary>
	/// Works like PickPessenger, except that the CP is always shown and the door opens after five
	/// seconds.
	/// </summary>
	public IEnumerator DropPessengers()
	{
		Fade.BeginFade(1);
		yield return new WaitForSeconds(1);
		Debug.Log("Drop pessenger");
		ControlsIntractable(false);
		BusCamera.SetActive(false);
		LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].Animation.SetActive(true);
		SetBusNewPosition();
		ControlsOff();
		yield return new WaitForSeconds(0.5f);

		BusesObj[StaticVariables.BusID].Bus.GetComponent<Rigidbody>().isKinematic = true;

		LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].CP.SetActive(true);


		StartCoroutine(GateOpenButton(5));

		Fade.BeginFade(-1);
	}

	/// <summary>
	/// Opens the door, points the passengers' paths at the bus and enables their movement. At an
	/// alighting stop, the seated passengers are hidden and the stop animator's "2nd" flag is set.
	/// The door closes five seconds later.
	/// </summary>
	public IEnumerator GateOpenButton(float t )
	{
		yield return new WaitForSeconds(t);
		BusesObj[StaticVariables.BusID].Door.Play("BusDoorOpen");
		SetFinalWaypoint();

		for(int i =0;i<LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].Pesengers.Length;i++)
		{
			LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].Pesengers[i].Characher.SetActive(true);
			LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].Pesengers[i].Characher.GetComponent<CharacterMovement>().enabled = true;
		}
		if(!LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].In)
		{
			BusPessengers(false);
			LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].Animation.GetComponent<Animator>().SetBool("2nd",true);
		}



		CanvasObject.GateOpen.SetActive(false);
		StartCoroutine(GateCloseButton());
	}

	public IEnumerator GateCloseButton()
	{
		yield return new WaitForSeconds(5f);
		BusesObj[StaticVariables.BusID].Door.Play("BusDoorClose");

		CanvasObject.GateClose.SetActive(false);
		// The last stop ends the level. Any other stop continues through ResumeBus, which advances
		// CurrentStop.
		if(LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].IsLastStop)
		{

			StartCoroutine(Finish());
		}
		else
		{
			StartCoroutine(ResumeBus());
		}
	}

	/// <summary>
	/// Hides the stop animation one second after the fade and gives the bus physics back. At a
	/// boarding stop, it swaps the walking passengers for seated ones. BusPessengers(true) runs
	/// before the increments, so it reads the stop just served. Then both stop counters advance and
	/// boarding plays again.
	/// </summary>
	IEnumerator ResumeBus()
	{
		yield return new WaitForSeconds(1);
		Fade.BeginFade(1);
		yield return new WaitForSeconds(1);

		StartCoroutine(Wait(LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].Animation,1,false));

		BusesObj[StaticVariables.BusID].Bus.GetComponent<Rigidbody>().isKinematic = false;

		if(LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].In)
		{
		
			for(int i=0;i<LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].Pesengers.Length;i++)
			{
				LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].Pesengers[i].Characher.SetActive(false);
			}
				
			BusPessengers(true);
		}

		Fade.BeginFade(-1);

		LevelObject[StaticVariables.levelId-1].currentStop++;
		StaticVariables.CurrentStop++;
		EnterBusCall();
	}


	/// <summary>
	/// Passing false hides every seated passenger of the chosen bus. Passing true shows only the
	/// seats listed in the current stop's PessengerID: for example, IDs {0, 2} show seats 0 and 2
	/// and leave the others as they were.
	/// </summary>
	void BusPessengers(bool Action)
	{
		if(!Action)
		{
			for (int i = 0; i < BusesObj[StaticVariables.BusID].BusPessengers.Length; i++) 
			{
				
				BusesObj[StaticVariables.BusID].BusPessengers[i].SetActive(Action);
			}
		}
		else
		{
			Debug.Log(StaticVariables.CurrentStop);
			for (int i = 0; i < LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].PessengerID.Length; i++) 
			{
				int ID = LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].PessengerID[i];
				BusesObj[StaticVariables.BusID].BusPessengers[ID].SetActive(Action);
			}
		}
	}

	/// <summary>
	/// Pauses in the same way as PauseButton, but opens the settings panel and leaves waterLevelP
	/// and ChartBoost alone.
	/// </summary>
	public void settingsB()
	{
        AdNetwork.stopAdMob();
        BusCamera.GetComponent<RCC_Camera>().enabled = false;
        Time.timeScale = 0;
		ControlsOff();
		ControlsIntractable(false);
		JoyStick(false);
		CanvasObject.settingpanal.SetActive(true);
	}

	/// <summary>
	/// Always restores the driving controls, whereas ResumeButton checks whether the player is
	/// walking.
	/// </summary>
	public void SettingsPlay()
	{
        AdNetwork.showAdMob();
        Time.timeScale = 1;
		ControlsIntractable(true);
		ControlsOn();
		StartCoroutine(LateCamera());
		CanvasObject.settingpanal.SetActive(false);
	}

	/// <summary>
	/// WaitForSeconds counts scaled time, so the camera is re-enabled only after timeScale is back
	/// to 1.
	/// </summary>
	IEnumerator LateCamera()
	{
		yield return new WaitForSeconds(0.001f);
		BusCamera.GetComponent<RCC_Camera>().enabled = true;
	}

}
