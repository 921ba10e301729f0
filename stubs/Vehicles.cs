// Stand-ins for the vehicle package's camera and car controller (RCC_Camera, RCC_CarControllerV3): nothing is driven;
// they keep the car the camera follows, the shake, whether the engine runs and the speed the host sets.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
	public GameObject playerCar { get; private set; }
	public float maxShakeAmount;

	public void SetPlayerCar (GameObject player)
	{
		playerCar = player;
	}
}

public class RCC_CarControllerV3 : MonoBehaviour
{
	public enum WheelType
	{
		FWD,
		RWD,
		AWD
	}

	public WheelType _wheelTypeChoise;
	public float speed;
	public bool engineRunning { get; private set; }

	public void KillOrStartEngine (bool start)
	{
		engineRunning = start;
	}
}
