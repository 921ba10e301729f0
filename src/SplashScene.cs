using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashScene : MonoBehaviour {

	// Use this for initialization
	void Start () {

        AdNetwork.loadAdNetwork();
        AdNetwork.showAdMob();


        // Keeps the screen from dimming while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
		StartCoroutine (SplashCo ());
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	IEnumerator SplashCo(){
		// Waits half a second before loading the main menu.
		yield return new WaitForSeconds (0.5f);
		SceneManager.LoadScene ("MainMenu");
	}
}
