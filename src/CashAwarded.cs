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
		// Each step adds 50 and stops at the target: 120 reads 50, 100, then 120.
		if(CurrentValue<TargetValue)
        {


            CurrentValue += 50;
        }
        if(CurrentValue>TargetValue)
        {

            CurrentValue = TargetValue;
        }
        CashAward.text = CurrentValue.ToString();
    }
}
