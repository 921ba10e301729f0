// Stand-in for Unity's device, storage, audio, animation and plain data classes (UnityEngine): an Android phone
// kept in memory. Nothing is played, drawn or saved to disk; it is not Unity.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log (object message)
		{
			System.Console.WriteLine (message);
		}

		public static void DrawRay (Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static bool HasKey (string key)
		{
			return ints.ContainsKey (key);
		}

		public static void DeleteAll ()
		{
			ints.Clear ();
		}
	}

	public enum RuntimePlatform
	{
		Android
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		public static string openedURL { get; private set; }
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		/// <summary>
		/// A field the host sets, starting at NotReachable; in Unity it is a read-only property
		/// that reports the device's network.
		/// </summary>
		public static NetworkReachability internetReachability = NetworkReachability.NotReachable;

		public static void OpenURL (string url)
		{
			openedURL = url;
		}

		public static void LoadLevel (string name)
		{
			SceneManagement.SceneManager.LoadScene (name);
		}
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Handheld
	{
		public static int vibrations { get; private set; }

		public static void Vibrate ()
		{
			vibrations++;
		}
	}

	public static class RenderSettings
	{
		public static float ambientIntensity;
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public Color color;
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Terrain : Component
	{
		public float heightmapPixelError;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool mute;
		public AudioClip lastPlayed { get; private set; }

		public void PlayOneShot (AudioClip clip)
		{
			lastPlayed = clip;
		}
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
		public static bool pause;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class CapsuleCollider : Collider
	{
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3 (1, 1, 1);
	}

	public class CharacterController : Collider
	{
		public void Move (Vector3 motion)
		{
			// Moves by the full motion with no collision or sliding, unlike Unity's
			// CharacterController.Move.
			transform.position = transform.position + motion;
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public string playing { get; private set; }

		public void Play (string stateName)
		{
			playing = stateName;
		}

		public void SetBool (string name, bool value)
		{
			bools [name] = value;
		}

		public bool GetBool (string name)
		{
			bool value;
			return bools.TryGetValue (name, out value) && value;
		}
	}

	public class Animation : Behaviour
	{
		string clip;

		public void Play (string animation)
		{
			clip = animation;
		}

		public bool IsPlaying (string name)
		{
			// Stays true after Play until another clip is played, while Unity's turns false when
			// the clip ends.
			return clip == name;
		}
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
}
