using UnityEngine;
using UnityEngine.UI;

public class TEst : MonoBehaviour {
	public Text busNo;
	// Use this for initialization
	void Start () {
		busNo.text = StaticVariables.BusID.ToString ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Cycles BusID through 0 to 5, wrapping to 0 after 5, then refreshes the label.
	/// </summary>
	public  void button (){
		
			StaticVariables.BusID++;
		if (StaticVariables.BusID == 6)
			StaticVariables.BusID = 0;
		busNo.text = StaticVariables.BusID.ToString ();
		
	}
}
