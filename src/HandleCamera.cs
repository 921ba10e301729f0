using UnityEngine;

/// <summary>
/// Holds three scene references set in the Inspector and does nothing per frame.
/// </summary>
public class HandleCamera : MonoBehaviour {

	public GameObject cubeFront;
	public GameObject cubeBack;
	public GameObject camView;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}
}
