using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades a full-screen image to black (1) or back to clear (-1) at fadeSpeed per second.
/// </summary>
public class Fading : MonoBehaviour {

	public Image fadeImage;
	public float fadeSpeed = 1f;

	float alpha;
	int fadeDir = -1;

	// Update is called once per frame
	void Update () {
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		if (alpha > 1)
			alpha = 1;
		else if (alpha < 0)
			alpha = 0;
		fadeImage.SetTransparency (alpha);
	}

	public void BeginFade (int direction) {
		fadeDir = direction;
	}
}
