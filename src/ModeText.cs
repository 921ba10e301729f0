/*
 * Fills instruction labels in Start. LevelSelection takes precedence. Otherwise ModeSelection
 * shows the unlocked counts stored in PlayerPrefs, which read 0 when no count is stored.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModeText : MonoBehaviour 
{
	public bool LevelSelection;
	public bool ModeSelection;
	public Text ModeInst;
	public Text CityInst;
	public Text HillInst;
	void Start () 
	{
		


		if(LevelSelection)
		{
			ModeInst.text = "Hill Rally Racer MODE";
		}
		else if(ModeSelection)
		{
			  
			HillInst.text =  "Levels Unlocked : " + PlayerPrefs.GetInt(StaticVariables.LevelPrefsHard);
			CityInst.text =  "Levels Unlocked : " + PlayerPrefs.GetInt(StaticVariables.LevelPrefs);
		}
	}
	
	
	void Update () 
	{
	}
}
