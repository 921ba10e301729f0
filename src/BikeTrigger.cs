using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// A checkpoint plays a sound, hides itself, counts a pickup and becomes the reset point. Finish counts
/// a pickup too and marks the level complete unless it failed. Reset asks main to reset the bike.
/// </summary>
public class BikeTrigger : MonoBehaviour
{
    private GameController main;
    int i;

    public GameObject Levels;
    public GameObject PickUpSoundSource;
    GameObject CurrentLevel;
    GameObject Checkpoints;
    GameObject CurrentLevelProp;


    public AudioClip PickUpSound;
    public AudioClip WinAudioClip;

	// Use this for initialization
	void Start ()
    {
        i = 0;
        main = FindObjectOfType<GameController>();
        // levelId is 1-based: level 1 is child 0 of Levels.
        CurrentLevel = Levels.transform.GetChild(StaticVariables.levelId - 1).gameObject;
        

        // The checkpoints sit under the level's second child.
        Checkpoints = CurrentLevel.transform.GetChild(1).gameObject;
        StaticVariables.TotalCheckPoints = Checkpoints.transform.childCount;

    }
	
	// Update is called once per frame
	void Update ()
    {

        
    }

    void OnTriggerEnter(Collider other)


    {

        if (other.tag == "CheckPoint")
        {

            PickUpSoundSource.GetComponent<AudioSource>().PlayOneShot(PickUpSound);
            other.gameObject.SetActive(false);
            StaticVariables.PickedCheckPoints++;
            StaticVariables.ResetPosition = other.gameObject;
        }





        if (other.tag == "Finish")

        {

            StaticVariables.PickedCheckPoints++;


			// A failed level gets neither the win sound nor the complete flag.
			if(!StaticVariables.LevelFailed){
				PickUpSoundSource.GetComponent<AudioSource>().PlayOneShot(WinAudioClip);
				StaticVariables.LevelComplete = true;
			}







        }
        if (other.tag == "Reset")
        {

            main.ResetBike();

        }




    }
}
