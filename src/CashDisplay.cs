using UnityEngine;
using UnityEngine.UI;

public class CashDisplay : MonoBehaviour
{
    public Text Cashtext;
    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {


        // Reads saved cash every frame, so purchases show up at once. A missing key shows 0.
        Cashtext.text = PlayerPrefs.GetInt(StaticVariables.Cash).ToString();
	}
}
