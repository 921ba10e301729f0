using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plain serializable holder for scene references, shown in the Inspector of the component that
/// owns it. It is not a MonoBehaviour, so Unity never calls its Start or Update.
/// </summary>
[System.Serializable]
public class UI {

	
	public GameObject PauseScreen;           // Pause Screen Object
	public GameObject CompleteScreen;        // Complete Screen Object
	public GameObject FailScreen;			 // Fail Screen Object
	public GameObject ObjectiveScreen;		 // Objective Screen Object
	public GameObject RateUs;				 // Reference to RateUs Screen Object

	public GameObject TimePanel;			 // Reference to TimePanel
	public GameObject CashPanal;			 // Reference To Cash Panel

	public GameObject MiniObjective;         // Refrence to Mini Objective Object- Players Level Number
	public GameObject camButton; 	         // Reference to Camera Switch Button
	public GameObject settingsButton;
	public GameObject settingpanal; // Reference To SettingsPanel

	public Text ObjectiveText; 	            // Main Objective Text
	public Text CompleteText; 	            // Complate Screen Text
	public Text FailTextTitle; 	            // Fail Title Text
	public Text FailText;					// Faile Screen Text
	public Text TimeText;					// Time Text
	public Text ObjectiveID;				// Main Objective ID Text
	public Text MiniObjectiveText;			// Mini Objective Text


	/// <summary>
	/// Set by the sink scripts from the water's local height. It reads zero once the level has
	/// failed.
	/// </summary>
	public Image waterLevel;				// Reference to WaterLevel Progress Bar UI
	public GameObject waterLevelBack;		// Back Ground of Water level Progress Bar UI
	public GameObject waterLevelP;			// Front Ground of Water level Progress Bar UI
    // Strings
    [Header("Strings")]
	public string TimeUpString;				// Time up Message String
	public string ChainBreakString;			// Chain Break Message String
	public string LevelComplateString;      // Level Complete Message String
	public string ObjectiveString;           // Objective Message String
    // Buttons
    [Header("Buttons")]
    public GameObject GateOpen;				 // Reference to Gate Open Button Object
	public GameObject GateClose; 			 // Reference to Gate Close Button Object

	[Header("Joystick")]
	public GameObject Nob;					 // Reference to Nob Object
	public GameObject BackGround;			 // Reference to BackGround Object
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
