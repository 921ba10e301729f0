using UnityEngine;
using UnityEngine.UI;

public class OpacityChange : MonoBehaviour {
	public float TransperancyRate;
	public GameObject bg;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Reapplied every frame, so changing TransperancyRate at runtime shows at once.
		bg.GetComponent<Image> ().SetTransparency (TransperancyRate);
	}
}
