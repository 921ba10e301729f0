using UnityEngine;

public class LookAtCycle : MonoBehaviour {
	GameObject parkings;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Points at a CheckPoint-tagged object while any remain, then at "Finish". With neither
		// present, the object deactivates itself and stops updating.
		parkings = GameObject.FindWithTag("CheckPoint");

		if (parkings)
		{
			this.gameObject.transform.LookAt(parkings.transform);
		}
		else
		{
			parkings = GameObject.FindWithTag("Finish");
			if (parkings)
			{
				this.gameObject.transform.LookAt(parkings.transform);
			}
			else
			{
                this.gameObject.SetActive(false);
			}
			
		}
	}
}
