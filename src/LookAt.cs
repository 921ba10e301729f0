using UnityEngine;

public class LookAt : MonoBehaviour {
	GameObject mainCamera;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The camera is looked up by tag every frame, so this follows whichever object carries the
		// MainCamera tag. With none, the rotation is left as it is.
		mainCamera = GameObject.FindWithTag("MainCamera");

		if (mainCamera)
		{
			this.gameObject.transform.LookAt(mainCamera.transform);
		}

	
	}
}
