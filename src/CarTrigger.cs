/*
 * Guides a car through the current level's checkpoints, which are the children of the level object
 * in order. Start targets child 0. Each checkpoint hit advances i, enables the next child's
 * collider, activates the child after it until a Finish appears, and retargets and recolours the
 * lookAt arrow. Finish marks the level complete unless it failed, and hides the arrow.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Cameras;


public class CarTrigger : MonoBehaviour {
	
	private GameController main;
	private bool stop;
	GameObject CurrentLevel;



	int i;
	// Use this for initialization
	void Start () {
		i = 0;
		main = FindObjectOfType<GameController>();

		CurrentLevel = main.Levels.transform.GetChild(StaticVariables.levelId-1).gameObject;
		// One child is left out of the count, so five children give four checkpoints.
		StaticVariables.TotalCheckPoints = CurrentLevel.transform.childCount - 1;


		CurrentLevel.transform.GetChild (0).gameObject.GetComponent <CapsuleCollider>().enabled =true;
		main.lookAt.GetComponent <LookatTarget> ().SetTarget(CurrentLevel.transform.GetChild (0));
		main.lookAt.GetComponent<MeshRenderer>().material.color = CurrentLevel.transform.GetChild(i).GetComponent<ColourSensor>().ArrowColor;
	}

	// Update is called once per frame
	void Update () {
		

	}

	void OnTriggerEnter(Collider other){


		if (other.tag == "CheckPoint") {



			main.PickUpSoundSource.GetComponent <AudioSource> ().PlayOneShot (main.PickUpSound);

			other.gameObject.SetActive (false);
			i++;
			StaticVariables.PickedCheckPoints++;

			CurrentLevel.transform.GetChild (i).gameObject.GetComponent <CapsuleCollider>().enabled =true;


			Vibration.Vibrate ();







			// stop is set once the Finish child has been activated, so no child beyond it is
			// looked up.
			if (!stop) {
				CurrentLevel.transform.GetChild (i+1).gameObject.SetActive (true);

				if (CurrentLevel.transform.GetChild (i+1).gameObject.tag == "Finish") {

					stop = true;


				}
			}


			main.lookAt.GetComponent <LookatTarget> ().SetTarget(CurrentLevel.transform.GetChild (i));
			main.lookAt.GetComponent<MeshRenderer>().material.color = CurrentLevel.transform.GetChild(i).GetComponent<ColourSensor>().ArrowColor;

			StaticVariables.ResetPosition = other.gameObject;



		}


		if (other.tag == "Finish") {
			Vibration.Vibrate ();
			main.PickUpSoundSource.GetComponent <AudioSource> ().PlayOneShot (main.PickUpSound);
			other.gameObject.SetActive (false);
			i++;

			if (!StaticVariables.LevelFailed) {

				StaticVariables.LevelComplete = true;
			}
			main.lookAt.SetActive (false);



		}






	}


}
