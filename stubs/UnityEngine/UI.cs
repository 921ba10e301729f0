// Stand-in for Unity's UI widgets (UnityEngine.UI) and scene loading (UnityEngine.SceneManagement): plain values that
// a host reads, and scenes that are only names; nothing is drawn and no scene file is read.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Slider : Behaviour
	{
		public float value;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Image : Behaviour
	{
		float fill = 1f;
		public Color color = new Color (1, 1, 1, 1);

		public float fillAmount {
			get { return fill; }
			set { fill = value < 0 ? 0 : value > 1 ? 1 : value; }
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		internal static string active = "";

		/// <summary>Takes effect at the start of the next frame: the old scene's objects are destroyed.</summary>
		public static void LoadScene (string sceneName)
		{
			EngineHost.pendingScene = sceneName;
		}

		public static Scene GetActiveScene ()
		{
			return new Scene { name = active };
		}
	}
}
