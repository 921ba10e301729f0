using UnityEngine;

public class TireRotation : MonoBehaviour {
	public bool Truck;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Rotation is per frame and not scaled by deltaTime, so spin speed follows the frame rate.
		// Truck wheels turn about x, others about y.
		if (Truck) {
			gameObject.transform.Rotate (-5, 0, 0);
		} else {
			gameObject.transform.Rotate (0, 3, 0);
		}
	}
}
