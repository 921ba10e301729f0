/*
 * Serializable data classes that the inspector fills in to describe each level, its bus stops, the
 * passengers at each stop and each selectable bus. MainScript reads them through StaticVariables
 * indices: levelId - 1 picks a LevelNo, CurrentStop picks a busstop within it, and BusID picks a
 * BusObject.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class LevelNo 
{
	public string Name;
	public GameObject Level;
	public Transform PlayerPosition;
	public Transform BusPosition;
	public busstop[] BusStops;
	public float LevelTime;
	public int RewardCash;
	public int currentStop;




	/// <summary>
	/// Starts every level at its first stop.
	/// </summary>
	LevelNo()
	{
		currentStop =0;
	}
	void Start () 
	{
		
	}
	
	
	void Update () 
	{
		
	}



}

[System.Serializable]
public class busstop
{
	public string Name;
	public bool IsLastStop;
	/// <summary>
	/// When true, passengers board the bus at this stop. When false, they get off at this stop.
	/// </summary>
	public bool In;
	public GameObject Pointer;
	public Transform BusPosition;
	/// <summary>
	/// MainScript sets waypoints on each character's CharacterMovement and activates the character
	/// when the door opens.
	/// </summary>
	public characterClass[] Pesengers;
	/// <summary>
	/// Indices into the chosen bus's BusPessengers array. These seats are shown once the passengers
	/// at this stop have boarded.
	/// </summary>
	public int[] PessengerID;
	public GameObject CP;
	public GameObject Animation;
    public string MiniObjectiveString;
}

[System.Serializable]
public class characterClass
{
	public string Name;
	public GameObject Characher;
}

[System.Serializable]
public class BusObject 
{
	public string Name;
	public GameObject Bus;
	public GameObject Driver;
    public GameObject Anim;
	public GameObject[] BusPessengers;
    public Animator   Door;
    public GameObject FinalWayPoint;
}
