using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Counts the shown reward up toward the level's RewardCash.
/// </summary>
public class CashAwarded : MonoBehaviour
{
    MainScript main;

    public Text CashAward;

    int TargetValue;
    int CurrentValue;

    // Use this for initialization
    void Start ()
    {
        main = GameObject.FindGameObjectWithTag("MainScript").GetComponent<MainScript>();


        TargetValue = main.LevelObject[StaticVariables.levelId-1].RewardCash;
	}
	
	// Update is called once per frame
	void Update ()
    {
		// Each step adds 50 and can pass the target for one frame. With a target of 120 the
		// display reads 0, 50, 100, 150, then 120.
		if(CurrentValue<TargetValue)
        {


            CurrentValue += 50;
        }else
        {

            CurrentValue = TargetValue;
        }
        CashAward.text = CurrentValue.ToString();
    }
}
