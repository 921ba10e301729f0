/*
 * Each physics step eases this transform toward the target's position and toward the target's
 * heading with its pitch removed, so the follower turns with the target without tilting.
 */
using UnityEngine;

public class FollowTargetCamera : MonoBehaviour {

	public Transform Target;
	public float PositionFolowForce = 5.0f;
	public float RotationFolowForce = 5.0f;

    private void FixedUpdate()
    {
        if (Target == null)
            return;
        Vector3 targetForward = Vector3.forward;
        Vector3 projectedTargetForward = Target.rotation * Vector3.forward;
        projectedTargetForward.y = 0;
        // A target pointing straight up or down flattens to a zero vector; keeping Vector3.forward
        // then avoids dividing by zero.
        if (projectedTargetForward.magnitude > 0)
        {
            targetForward = projectedTargetForward / projectedTargetForward.magnitude;
        }
        // The blend factor is force times step length: 5 with a 0.02 s step closes 10% of the
        // remaining gap per step.
        transform.position = Vector3.Lerp(transform.position, Target.position, PositionFolowForce * Time.deltaTime);
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetForward), RotationFolowForce * Time.deltaTime);
    }
}
