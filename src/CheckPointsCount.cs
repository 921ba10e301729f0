/*
 * Shows the checkpoint total once at start and rewrites the picked count every frame, so it
 * follows pickups made elsewhere through StaticVariables.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckPointsCount : MonoBehaviour {

	public Text TotalCheckPointsTxt;
	public Text PickedCheckPointsTxt;


	void Start () {
		TotalCheckPointsTxt.text =  StaticVariables.TotalCheckPoints.ToString();
	}
	
	void Update () {
		PickedCheckPointsTxt.text =  StaticVariables.PickedCheckPoints.ToString();
	}
}
