/*
 * Each physics step casts a 3-unit ray along this object's local down and prints a marker when it
 * hits any collider.
 */
using UnityEngine;

public class jumpToSwitchCam : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	void FixedUpdate () {

		Vector3 down = transform.TransformDirection(Vector3.down);
 		
 		if (Physics.Raycast(transform.position, down, 3 ))
			print("_");

	}
}
