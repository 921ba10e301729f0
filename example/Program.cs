// The start: a console host that does Unity's part. It loads the Splash scene, runs frames until the game has
// loaded MainMenu, builds MainMenu and prints what a player would see.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
	static void Main ()
	{
		GameObject splash = new GameObject ("Splash");
		splash.AddComponent<AdNetwork> ();
		splash.AddComponent<PlayerPrf> ();
		splash.AddComponent<SplashScene> ();
		for (int frame = 0; frame < 600 && SceneManager.GetActiveScene ().name != "MainMenu"; frame++)
			EngineHost.Frame (1 / 60f);

		MainMenuUIControl menu = new GameObject ("Canvas").AddComponent<MainMenuUIControl> ();
		menu.Loading = new GameObject ("Loading");
		menu.Loading.SetActive (false);
		menu.soundB = new GameObject ("Sound");
		menu.soundB.AddComponent<Slider> ();
		menu.vibrationB = new GameObject ("Vibration");
		menu.vibrationB.AddComponent<Slider> ();
		CashDisplay cash = new GameObject ("Cash").AddComponent<CashDisplay> ();
		cash.Cashtext = cash.gameObject.AddComponent<Text> ();
		EngineHost.Frame (1 / 60f);

		System.Console.WriteLine ("Active scene: " + SceneManager.GetActiveScene ().name);
		System.Console.WriteLine ("Banner showing: " + AdNetwork.bannerView.isShowing);
		System.Console.WriteLine ("Sound: " + (menu.soundB.GetComponent<Slider> ().value == 1 ? "on" : "off"));
		System.Console.WriteLine ("Vibration: " + (menu.vibrationB.GetComponent<Slider> ().value == 1 ? "on" : "off"));
		System.Console.WriteLine ("Cash: " + cash.Cashtext.text);
	}
}
