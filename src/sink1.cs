using UnityEngine;
using UnityStandardAssets.Utility;

/// <summary>
/// Drives the water only while StaticVariables.walking is set. It moves the water by switching the
/// AutoMoveAndRotate scripts on or off and setting their speed.
/// </summary>
public class sink1 : MonoBehaviour {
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
		Debug.Log(InWater);
		if (StaticVariables.walking)                // if walking is activated 
		{
			if (InWater) {                          // If Water Update is True
				// Inside the water trigger the water sinks at 0.3 units per second. It stops once
				// its local y drops below -0.01.
				if (water.transform.localPosition.y >= -0.01f) {      // If Water Level is not at min level 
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
				// Fill is -y times 120, so y = -0.005 gives 0.6 and y = -0.01 gives 1.2, which
				// fillAmount clamps to 1.
				main.CanvasObject.waterLevel.fillAmount = water.transform.localPosition.y * -1 * 120f;	// Change Progress bar according to Water Level
			} else {
                main.CanvasObject.waterLevel.fillAmount = 0f;										 //  Set progress to 0 if level is failed
			}
		}
	}



	/// <summary>
	/// This runs on every physics step while the colliders overlap, so the flag is set again after
	/// any exit while still touching.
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
