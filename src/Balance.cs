/*
 * Each frame, turns the object's local X rotation into XValue: an angle of 350 gives -16, and an
 * angle of 10 gives 22.
 */
using UnityEngine;

public class Balance : MonoBehaviour 
{
	public float XValue;
	float angle;
	void Start () 
	{
		
	}
	
	
	void Update () 
	{
		angle = this.gameObject.transform.localRotation.eulerAngles.x;
		if(angle>=180)
			{
				XValue = angle - 366;
			}
		else
		{
			 XValue = angle + 12;
		}
		
		
	}
}
