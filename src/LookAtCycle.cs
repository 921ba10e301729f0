using UnityEngine;

public class LookAtCycle : MonoBehaviour {
	GameObject target;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Points at a CheckPoint-tagged object while any remain, then at "Finish". With neither
		// present, the object deactivates itself and stops updating.
		target = GameObject.FindWithTag("CheckPoint");

		if (target)
		{
			this.gameObject.transform.LookAt(target.transform);
		}
		else
		{
			target = GameObject.FindWithTag("Finish");
			if (target)
			{
				this.gameObject.transform.LookAt(target.transform);
			}
			else
			{
                this.gameObject.SetActive(false);
			}
			
		}
	}
}
