/*
 * One second after Start, a coroutine sets StaticVariables.RaceStart, the shared flag that
 * GameController's Update polls; the text, audio and counter fields play no part in that path.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CountDownText : MonoBehaviour {

	public Text CountDownT;
	public Text CountDownTShadow;
	public GameObject GOText;
	public AudioClip CoinSound;

	GameController main; 
	float counter= 3f;
	// Use this for initialization
	void Start () {
		StartCoroutine(RaceStartSub());
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	IEnumerator RaceStartSub() {
		yield return new WaitForSeconds(1f);
		
		StaticVariables.RaceStart = true;
	}
}
