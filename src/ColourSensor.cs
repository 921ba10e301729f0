using UnityEngine;

/// <summary>
/// Only carries ArrowColor as set in the Inspector and has no behaviour of its own.
/// </summary>
public class ColourSensor : MonoBehaviour {

	public Color ArrowColor;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
