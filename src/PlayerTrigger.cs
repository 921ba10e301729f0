/*
 * Starts the boarding sequence when the walking player touches an "EnterPlayer" trigger, unless
 * the level has already failed. The trigger object is deactivated, so this happens once.
 */
using UnityEngine;

public class PlayerTrigger : MonoBehaviour 
{
	MainScript Main;
	void Start () 
	{
		Main = GameObject.FindGameObjectWithTag("MainScript").GetComponent<MainScript>();


	}
	
	
	void Update () 
	{
		
	}


	public void OnTriggerEnter(Collider other)
	{


		if(other.tag =="EnterPlayer" && !StaticVariables.LevelFailed)
		{
			{

				Debug.Log("enter ");

				// walking is cleared first, so fail messages and ResumeButton treat the player as
				// driving from now on.
				StaticVariables.walking = false;
				other.gameObject.SetActive(false);
				Main.EnterBusCall();
			}

          

        }
	


	}
}
