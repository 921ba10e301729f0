/*
 * Collects the first NoOfLevels children and activates only the one at levelId - 1: level 3 shows
 * child 2. A levelId outside 1 to NoOfLevels leaves every collected child inactive.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelActivation : MonoBehaviour {

	// Use this for initialization

    public int NoOfLevels;
	GameObject[] Levels;
	void Start () {
        Levels = new GameObject[NoOfLevels];
        for (int i = 0; i < Levels.Length; i++)
        {
			Levels[i] = this.gameObject.transform.GetChild(i).gameObject;
		}
		for (int i = 0; i < Levels.Length; i++)
		{
			if(i==StaticVariables.levelId-1)
				Levels[i].SetActive(true);
			else
				Levels[i].SetActive(false);

		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
