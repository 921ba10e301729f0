using UnityEngine;

public class CharachterWalkingSoundControl : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        gameObject.GetComponent<AudioSource>().mute = true;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Mute is applied again every frame, so anything that unmutes the source is undone on the
        // next frame.
        gameObject.GetComponent<AudioSource>().mute = true;

    }
}
