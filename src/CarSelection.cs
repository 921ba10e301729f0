/*
 * Shows the selected car's stats on three sliders that ease each frame toward the CarStats entry
 * at StaticVariables.CharachterId, and mutes or unmutes all audio from StaticVariables.sound.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;
using UnityStandardAssets.Cameras;


public class CarSelection : MonoBehaviour
{
	public CarStats[] sliders;
	public Slider asseleration;
	public Slider engine;
	public Slider breakpower;


	public AudioListener audiolistner;

	void Start () {

	}



	void Update ()
	{

		if (StaticVariables.sound) {
		AudioListener.volume = 1;

		}else{
		AudioListener.volume = 0;
		}



		// Lerp with Time.deltaTime moves each slider a fraction of the remaining gap every frame,
		// about 1.7% at 60 fps, so values glide toward the target instead of jumping.
		asseleration.value = Mathf.Lerp (asseleration.value, sliders [StaticVariables.CharachterId].aselration, Time.deltaTime);
		engine.value = Mathf.Lerp (engine.value, sliders [StaticVariables.CharachterId].speed, Time.deltaTime);
		breakpower.value = Mathf.Lerp (breakpower.value, sliders [StaticVariables.CharachterId].brake, Time.deltaTime);



	}

}


[System.Serializable]
public class CarStats{

	[Range(0,1)]
	public float aselration;
	[Range(0,1)]
	public float speed;
	[Range(0,1)]
	public float brake;
}
