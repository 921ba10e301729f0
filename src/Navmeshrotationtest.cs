/*
 * Keeps an object resting on the ground below it and tilted to the ground's slope. The rotation
 * follows the surface normal smoothly, and the height is snapped every frame.
 */
using UnityEngine;

public class Navmeshrotationtest : MonoBehaviour 
{
    private Quaternion smoothTilt;
    private Quaternion LastSaveTilt = Quaternion.identity;

    public float changeinY;
	void Start () 
	{
		
	}
	
	void Update () 
	{
        

        RaycastHit hit;
        Vector3 down = transform.TransformDirection(Vector3.down);
        // Subtracting (0, -0.2, 0) puts the ray origin 0.2 units above the object.
        Vector3 rayOrigin = transform.localPosition - new Vector3(0,-0.2f,0);
        
        if (Physics.Raycast(rayOrigin, down, out hit, 15))
        {
            Debug.DrawRay(rayOrigin, Vector3.down, Color.red);

            float distance = hit.distance;

            Quaternion tilt = Quaternion.FromToRotation(Vector3.up, hit.normal);
            smoothTilt = Quaternion.Slerp(smoothTilt, tilt, Time.deltaTime * 2);

            // Only the change in tilt since the last frame is applied, because the previous tilt
            // is undone with its inverse, so other rotation is kept.
            transform.rotation = smoothTilt * Quaternion.Inverse(LastSaveTilt) * transform.rotation;
            LastSaveTilt = smoothTilt;

            Vector3 Yax = transform.localPosition;
            // The object ends changeinY above the hit point. For example, a hit distance of 1.2
            // lowers y by 1.2 before changeinY is added.
            Yax.y = transform.localPosition.y - distance + changeinY;
            transform.localPosition = Yax;
        }
    }
}
