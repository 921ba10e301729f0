/*
 * Serializable pairing of one material with a set of textures.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class SelectonData 
{
	public Material Mat;
	public Texture[] Texture;
	void Start () 
	{
		


		
	}
	
	
	void Update () 
	{
		
	}
}
