/*
 * Start collects the first NoOfRocks children of Rocks into an array and looks up the
 * GameController, whose main camera the shake drives. The first Player collider to enter activates
 * every collected rock and starts a coroutine that steps the camera shake down from 1 to 0.5, then
 * 0.2, then 0, over six seconds, pulsing device vibration at each step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A one-shot trigger: the first "Player"-tagged collider to enter drops the rocks and starts the
/// shake.
/// </summary>
public class LandSliding : MonoBehaviour {

	public int NoOfRocks;
	public GameObject Rocks;
	GameObject[] rocks;
	GameController main;

	/// <summary>
	/// Cleared only after a Player enters, so other colliders do not use up the trigger.
	/// </summary>
	bool onetime= true;
	// Use this for initialization
	void Start () {
		main = FindObjectOfType<GameController>();
		rocks = new GameObject[NoOfRocks];
        for (int i = 0; i < rocks.Length; i++)
        {
			// NoOfRocks must not exceed the number of Rocks children, or GetChild fails.
			rocks[i] = Rocks.transform.GetChild(i).gameObject;
		}


	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider other) {
		if(onetime)
		{

         
            if (other.tag == "Player")
            {
                for (int i = 0; i < rocks.Length; i++)
                {
					rocks[i].SetActive(true);

				}
				StartCoroutine(shake());
				onetime = false;
			}
        }

    }

	/// <summary>
	/// The shake values hold for 1 s, 3 s and 2 s before the shake ends at 0.
	/// </summary>
	IEnumerator shake()
	{
		main.MainCamera.GetComponent<RCC_Camera>().maxShakeAmount = 1f;
        Vibration.Vibrate();
        yield return new WaitForSeconds(1.0f);

		main.MainCamera.GetComponent<RCC_Camera>().maxShakeAmount = 0.5f;
        Vibration.Vibrate(2500);

        yield return new WaitForSeconds(3.0f);
		main.MainCamera.GetComponent<RCC_Camera>().maxShakeAmount = 0.2f;
        Vibration.Vibrate(1500);

        yield return new WaitForSeconds(2.0f);
		main.MainCamera.GetComponent<RCC_Camera>().maxShakeAmount = 0f;
        Vibration.Vibrate();
    }
}
