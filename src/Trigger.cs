/*
 * Guides the vehicle through the checkpoints of the current bus stop and starts passenger pick-up
 * and drop-off. Start and udate find the stop's checkpoint parent in MainScript by the static
 * level and stop indices. They enable the first child's collider and aim the tinted look-at arrow
 * at it. Trigger callbacks advance the child index i, and Update stores the car's speed for the
 * stop checks.
 */
using UnityEngine;
using UnityStandardAssets.Cameras;

public class Trigger : MonoBehaviour {
	MainScript Main;
	bool stop;
	GameObject Checkpoints;
	/// <summary>
	/// Index of the current child under Checkpoints. A pick-up and udate both reset it to 0.
	/// </summary>
	int i;
	// Use this for initialization
	void Start () {
		i = 0;
		Main=GameObject.FindGameObjectWithTag("MainScript").GetComponent<MainScript>();
		// levelId counts from 1, so level 1 maps to LevelObject[0].
		Checkpoints = Main.LevelObject[StaticVariables.levelId-1].BusStops[StaticVariables.CurrentStop].CP;
		if (Checkpoints.transform.GetChild (0).gameObject.GetComponent<CapsuleCollider> ()) {
			Checkpoints.transform.GetChild (0).gameObject.GetComponent<CapsuleCollider> ().enabled = true;
		} else {
			Checkpoints.transform.GetChild (0).gameObject.GetComponent<BoxCollider> ().enabled = true;
		}
		Checkpoints.transform.GetChild(0).gameObject.SetActive (true);
		Main.lookAt.GetComponent<LookatTarget>().SetTarget(Checkpoints.transform.GetChild(0));
		Main.lookAt.GetComponent<MeshRenderer>().material.color = Checkpoints.transform.GetChild(i).GetComponent<ColourSensor>().ArrowColor;
	}
	
	// Update is called once per frame
	void Update () {
		StaticVariables.Speed = GetComponent<RCC_CarControllerV3>().speed;
	}
	public void OnTriggerStay(Collider other)
	{
		// Boarding needs the speed stored by Update to be at most 1. Hiding the trigger object
		// keeps it from firing again on later frames.
		if (other.tag == "EnterBus"&&StaticVariables.Speed<=1&&!StaticVariables.LevelFailed)
		{
			
			Debug.Log("enter ");
			
			other.gameObject.SetActive(false);
			
			 StartCoroutine(Main.PickPessenger());
			i = 0;

		}
		if (other.tag == "ExitBus"&&StaticVariables.Speed <= 1&&!StaticVariables.LevelFailed)
		{
			print("exit");

			other.gameObject.SetActive(false);
			
			 StartCoroutine(Main.DropPessengers());
			i++;
		}
	}

	void OnTriggerEnter(Collider other){
		
		if (other.tag == "CheckPoint"&&!StaticVariables.LevelFailed) {
			Main.SoundSource.GetComponent<AudioSource>().PlayOneShot(Main.PickUpSound);
			other.gameObject.SetActive (false);
			i++;
			StaticVariables.PickedCheckPoints++;


			// With i advanced, for example from 0 to 1, child 1 gets its collider enabled and
			// becomes the arrow target, while child 2 is only activated ahead of time. The hit
			// checkpoint is kept as the reset position.
			if (Checkpoints.transform.GetChild (i).gameObject.GetComponent<CapsuleCollider> ()) {
				Checkpoints.transform.GetChild (i).gameObject.GetComponent<CapsuleCollider> ().enabled = true;
			} else {
				Checkpoints.transform.GetChild (i).gameObject.GetComponent<BoxCollider> ().enabled = true;
			}
			Checkpoints.transform.GetChild(i+1).gameObject.SetActive (true);
			Main.lookAt.GetComponent<LookatTarget>().SetTarget(Checkpoints.transform.GetChild(i));
			Main.lookAt.GetComponent<MeshRenderer>().material.color = Checkpoints.transform.GetChild(i).GetComponent<ColourSensor>().ArrowColor;
			StaticVariables.ResetPosition = other.gameObject;
		}
	
	}
	/// <summary>
	/// Rebuilds the checkpoint state for whichever stop CurrentStop now names. Unlike Start, it
	/// does not activate child 0 and enables a box collider only if one exists.
	/// </summary>
	public void udate()
	{
        i = 0;
        Checkpoints = Main.LevelObject[StaticVariables.levelId - 1].BusStops[StaticVariables.CurrentStop].CP;
        Main.lookAt.GetComponent<LookatTarget>().SetTarget(Checkpoints.transform.GetChild(i));
        if (Checkpoints.transform.GetChild (i).gameObject.GetComponent<CapsuleCollider> ()) {
			Checkpoints.transform.GetChild (i).gameObject.GetComponent<CapsuleCollider> ().enabled = true;
		} else if (Checkpoints.transform.GetChild (i).gameObject.GetComponent<BoxCollider> ()) {
			Checkpoints.transform.GetChild (i).gameObject.GetComponent<BoxCollider> ().enabled = true;
		}
		Main.lookAt.GetComponent<MeshRenderer>().material.color = Checkpoints.transform.GetChild(i).GetComponent<ColourSensor>().ArrowColor;
	}
}
