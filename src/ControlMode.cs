using UnityEngine;
using UnityEngine.UI;

public class ControlMode : MonoBehaviour {

	public GameObject[] buttons;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Disables the button that matches StaticVariables.ControlMode and enables the other, so the
	/// active mode cannot be picked again. Only buttons[0] and buttons[1] are touched.
	/// </summary>
	public void check()
	{
		for(int i=0;i<2;i++)
		{
			if(i==StaticVariables.ControlMode)
			{
				buttons[i].GetComponent<Button>().interactable=false;
			}
			else
			{
				buttons[i].GetComponent<Button>().interactable=true;

			}
		}
	}
}
