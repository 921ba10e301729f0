using UnityEngine;
using UnityStandardAssets.Utility;

/// <summary>
/// Counterpart of sink1 that runs only while walking is off.
/// </summary>
public class sink : MonoBehaviour {
	bool InWater;                  // Flag Determining if player is in Water
	RaycastHit hit;
	public GameObject water;       // Water Object
	MainScript main;               // Main Script Reference
	public AutoMoveAndRotate[] script;

	// Use this for initialization
	void Start () {
		main = GameObject.FindGameObjectWithTag ("MainScript").GetComponent<MainScript> (); // Initialize Main Script
		InWater = false;                                                                    // Bool Initialization
	}

	// Update is called once per frame
	void Update () {
		if (!StaticVariables.walking)                // if walking is not activated 
		{
			Debug.Log(InWater);
			if (InWater) {                          // If Water Update is True
				// Sinks at 0.3 units per second until local y falls below -0.02, twice the depth
				// used by sink1.
				if (water.transform.localPosition.y >= -0.02f) {      // If Water Level is not at min level 
					for (int i = 0; i < script.Length; i++) {
						script[i].moveUnitsPerSecond.value = new Vector3 (0, -0.3f, 0);   // Update USpeed 
						script[i].enabled = true;                                         // Enble Script
					}
				} else {
					for (int i = 0; i < script.Length; i++) {
						script[i].enabled = false;           // Disable if water is not updateing
					}
				}
			} else if (water.transform.localPosition.y <= 0) {     // If Water Level is not at max Level 
				for (int i = 0; i < script.Length; i++) {
					script[i].moveUnitsPerSecond.value = new Vector3 (0, 0.3f, 0);   // Update USpeed 
					script[i].enabled = true;                                        // Enble Script
				}                                                           
			} else                                     // Disable when water limit has been reached 
			{
				for (int i = 0; i < script.Length; i++) {
					script[i].enabled = false;
				}
			}
			if (!StaticVariables.LevelFailed) // If level is not failed
			{
				// Fill is -y times 60, so y = -0.01 gives 0.6 and the bottom at about -0.02 reads
				// full.
				main.CanvasObject.waterLevel.fillAmount = water.transform.localPosition.y * -1 * 60f;	// Change Progress bar according to Water Level
			} else {
                main.CanvasObject.waterLevel.fillAmount = 0f;										 //  Set progress to 0 if level is failed
			}
		}
	}



	/// <summary>
	/// Set on every physics step while overlapping, so the flag comes back after any exit while
	/// still touching.
	/// </summary>
	void OnTriggerStay(Collider other) {               // on Trigger Stay
		if (other.gameObject.tag == "Water") {         // if Tag equals "Water"
			InWater = true;							   // Set Water Flag to True
		}
	}

	void OnTriggerExit(Collider other){                // on Trigger Exit
		if (other.gameObject.tag == "Water") {          // if Tag equals "Water"
			Debug.Log ("Water Exit");
			InWater = false;                            // Set Water Flag to False
		}
	}
}
