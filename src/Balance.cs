using UnityEngine;

public class Balance : MonoBehaviour 
{
	public float XValue;
	float test;
	void Start () 
	{
		
	}
	
	
	void Update () 
	{
		test = this.gameObject.transform.localRotation.eulerAngles.x;
		if(test>=180)
			{
				XValue = test - 366;
			}
		else
		{
			 XValue = test + 12;
		}
		
		
	}
}
