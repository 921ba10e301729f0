using UnityEngine;

/// <summary>
/// Walks the waypoints in order through a CharacterController, pausing at each one. After the last
/// it goes idle, or starts over if loop is set.
/// </summary>
public class CharacterMovement : MonoBehaviour {
	//waypoint system:
	public Transform[] waypoint;
	public bool StartFromFirstPoint;
	public float pauseDuration;
	
	private float curTime;		//for pause duration as timer
	private int currentWaypoint;
	
	public float patrolSpeed = 3f; //speed of enemy movement along waypoints path
	
	public bool loop = true;	//whether the enemy will loop his route (go bavk to the 1st waypoint after reaching the last one)
	
	public float dampingLook = 6f;
	
	public float gravity = 20f;
	
	private CharacterController character;
	

	void Start ()
	
	{
        if(StartFromFirstPoint)
        {

            // Without this the character starts where it was placed but still heads for waypoint 0
            // first.
            gameObject.transform.position = waypoint[0].position;

        }
		
	//store references
	character = GetComponent<CharacterController>();
	}


	void Update ()
	{
        
		if (currentWaypoint < waypoint.Length)
		{
			patrol();
			// patrol advances at most one waypoint per frame, so passing the last one is caught in
			// the same frame.
			if (currentWaypoint == waypoint.Length)
			{

				gameObject.GetComponent<Animator>().Play("Idle");
				print("Points End");

			}
			
			
		}else{
			// With loop set, the route restarts on the frame after Idle plays.
			if (loop){
				currentWaypoint = 0;
			}
		}
	}
	
	
	void patrol ()
	{
		
		//look at target waypoint (lerp rotation):
		Vector3 targetDirection = waypoint[currentWaypoint].position;
		// The target is flattened to the character's own height, so arrival and turning ignore
		// vertical offset.
		targetDirection.y = transform.position.y;
		
		//check if enemy has reached the waypoint
		Vector3 lookat = targetDirection - transform.position;
		// Being within 0.3 units counts as arrived.
		if (lookat.magnitude < 0.3f) {
			//pause on the spot for duration
			if (curTime == 0)
				curTime = Time.time;
			// curTime of 0 means the pause timer is not running. After pauseDuration seconds the
			// character moves on and the timer is cleared.
			if (Time.time - curTime >= pauseDuration) {
				currentWaypoint++;
				curTime = 0;
			}
		} else {
			//smooth towards where we're going:
			gameObject.GetComponent<Animator>().Play("Walk");
			// Slerp with t = deltaTime × 6 turns about a tenth of the remaining angle per frame at
			// 60 fps.
			Quaternion rotation = Quaternion.LookRotation(targetDirection - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * dampingLook);
			
			//actually move towards the waypoint:
			character.Move(lookat.normalized * patrolSpeed * Time.deltaTime);
		}
	}
}
