/*
 * Walks a CharacterController through an array of waypoint transforms, pausing with an idle clip
 * at each one. Each frame it either turns toward the current waypoint and moves toward it on the
 * horizontal plane, or, once within 0.3 units, holds for pauseDuration seconds before advancing
 * the index. curTime is shared by both branches: 0 means no pause is running, and any other value
 * is the Time.time when the pause began. When the index runs past the last waypoint, Update wraps
 * it to 0 if loop is set; otherwise the character stops patrolling.
 */
using UnityEngine;

public class CharacterMovementWithPause : MonoBehaviour {
	public Transform[] waypoint;
	public float patrolSpeed = 3.0f;
	public bool loop = true;
	public float dampingLook = 6.0f;
	public float gravity = 20;

	public float pauseDuration;
	/// <summary>
	/// Zero means not paused; otherwise it holds the Time.time of arrival at the current waypoint.
	/// </summary>
	float curTime;

	int currentWaypoint;
	CharacterController character;
	void Start () {
		character = GetComponent<CharacterController>();
	}

	
	void Update () {
		// Once wrapped with loop on, patrol resumes at waypoint 0 on the next frame; with loop
		// off, every later frame does nothing.
		if (currentWaypoint < waypoint.Length) {
			patrol ();
		}
		else
		{
			if(loop)
				currentWaypoint = 0;
		}
	}
	
	void patrol()
	{
		Vector3 relativePos = waypoint[currentWaypoint].position;
		// Levelling the target to the character's own height makes distance and heading horizontal
		// only: a waypoint 5 units up still counts as reached when it is within 0.3 units
		// sideways.
		relativePos.y = transform.position.y;
		Vector3 dir = relativePos - transform.position;
		
		if(dir.magnitude < 0.3f)
		{
			
			// Only the first frame at a waypoint gets here, so the start time is stamped once and
			// the idle clip is started once per arrival.
			if (curTime == 0)
			{
				curTime = Time.time;

                // Indexes 0 to 12 each pick one of two idle clips; a waypoint at index 13 or
                // higher arrives with no idle clip started here.
                if (currentWaypoint ==0)
				{
					this.gameObject.GetComponent<Animation>().Play("Idle_Combat_Neck0");
				}
                if (currentWaypoint == 1)
                {
                    this.gameObject.GetComponent<Animation>().Play("Idle_Combat_Shoulders");
                }
                if (currentWaypoint == 2)
                {
                    this.gameObject.GetComponent<Animation>().Play("Idle_Combat_Neck0");
                }
                if (currentWaypoint == 3)
                {
                    this.gameObject.GetComponent<Animation>().Play("Idle_Combat_Shoulders");
                }
                if (currentWaypoint == 4)
                {
                    this.gameObject.GetComponent<Animation>().Play("Idle_Combat_Shoulders");
                }
                if (currentWaypoint == 5)
                {
                    this.gameObject.GetComponent<Animation>().Play("Idle_Combat_Neck0");
                }
                if (currentWaypoint == 6)
                {
                    this.gameObject.GetComponent<Animation>().Play("Idle_Combat_Shoulders");
                }
                if (currentWaypoint == 7)
                {
                    this.gameObject.GetComponent<Animation>().Play("Idle_Combat_Neck0");
                }
                if (currentWaypoint == 8)
                {
                    this.gameObject.GetComponent<Animation>().Play("Idle_Combat_Shoulders");
                }
                if (currentWaypoint == 9)
                {
                    this.gameObject.GetComponent<Animation>().Play("Idle_Combat_Shoulders");
                }
                if (currentWaypoint == 10)
                {
                    this.gameObject.GetComponent<Animation>().Play("Idle_Combat_Neck0");
                }
                if (currentWaypoint == 11)
                {
                    this.gameObject.GetComponent<Animation>().Play("Idle_Combat_Shoulders");
                }
                if (currentWaypoint==12)
                {
                    this.gameObject.GetComponent<Animation>().Play("Idle_Combat_Shoulders");
                }
			}
			

			// Falls pauseDuration bereits vom Zeitpunkt curTime ueberschritten hat, dann gehe in if-Anweisung rein und pruefe die jeweilige Bedingung
			// Hat also pauseDuration vom Zeitpunkt curTime nicht ueberschitten /Zeit bleibt stehen waehrend er anmiert), also returned bleibt NICHT bei if-Bedingung!
			if (Time.time - curTime >= pauseDuration )      
			{
				// Clearing curTime lets the next arrival start a fresh pause; with pauseDuration 2
				// and arrival at Time.time 10.0, the index advances on the first frame at or after
				// 12.0.
				curTime = 0f;
				currentWaypoint ++;
			
			}
			
		}
		else
		{
			
			// Step 1: Walk to waypoint
			transform.GetComponent<Animation>().Play("Walk");
			
			Quaternion rotation = Quaternion.LookRotation(relativePos - transform.position); //Richtung des naechsten waypoints
			// Easing by deltaTime times dampingLook turns only part of the way each frame; at 60
			// fps with dampingLook 6, about a tenth of the remaining angle.
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * dampingLook);

			// Normalizing makes speed independent of distance, so patrolSpeed 3 covers 3 units per
			// second until the 0.3 threshold is met.
			character.Move(dir.normalized * patrolSpeed * Time.deltaTime);
		}
		
	}
}
