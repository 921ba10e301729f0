/*
 * Base class for scene tests. Each constructor resets the engine, clears saved preferences and
 * puts every public StaticVariables field back to the value captured when Host first loaded, so no
 * test inherits another's state. Helpers build GameObjects and advance frames at a fixed 60 per
 * second, and tests then assert on objects, preferences and the active scene.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Builds scenes as the editor would hold them and runs frames, from a clean engine and save.</summary>
public abstract class Host
{
	/// <summary>
	/// Read once, on first use of Host and so before any constructor body runs; the constructor
	/// writes these values back for each test.
	/// </summary>
	static readonly FieldInfo[] fields = typeof (StaticVariables).GetFields ();
	static readonly object[] firstValues = Array.ConvertAll (fields, field => field.GetValue (null));

	protected Host ()
	{
		EngineHost.Reset ();
		PlayerPrefs.DeleteAll ();
		for (int i = 0; i < fields.Length; i++)
			fields [i].SetValue (null, firstValues [i]);
		AudioListener.volume = 1;
		AudioListener.pause = false;
		// Every test starts offline; a test that wants the online path sets reachability itself.
		Application.internetReachability = NetworkReachability.NotReachable;
		AdNetwork.loadAdNetwork ();
	}

	protected static GameObject Obj (string name = "o", bool active = true, GameObject parent = null)
	{
		var go = new GameObject (name);
		go.SetActive (active);
		if (parent != null)
			go.transform.SetParent (parent.transform);
		return go;
	}

	protected static T Add<T> (string name = "o", bool active = true) where T : Component, new()
	{
		return Obj (name, active).AddComponent<T> ();
	}

	protected static Text Text ()
	{
		return Add<Text> ("text");
	}

	/// <summary>
	/// Returns the GameObject rather than the component, for fields typed GameObject.
	/// </summary>
	protected static GameObject With<T> (string name = "o") where T : Component, new()
	{
		var go = Obj (name);
		go.AddComponent<T> ();
		return go;
	}

	protected static void Frames (int count = 1, float seconds = 1 / 60f)
	{
		for (int i = 0; i < count; i++)
			EngineHost.Frame (seconds);
	}

	protected static void Seconds (float seconds)
	{
		// The 1e-3 absorbs float error: 0.45 * 60 gives 27 frames, not 28 when the product lands
		// just above 27.
		Frames ((int)Math.Ceiling (seconds * 60 - 1e-3));
	}

	protected static void Until (Func<bool> done)
	{
		// Capped at 6000 frames (100 seconds); on timeout it returns quietly, so callers must
		// assert afterwards.
		for (int i = 0; i < 6000 && !done (); i++)
			Frames ();
	}

	/// <summary>The target is live and the arrow faces it in the target's colour.</summary>
	protected static void ArrowOn (GameObject arrow, Collider target)
	{
		Assert.True (target.enabled && target.gameObject.activeInHierarchy);
		Vector3 aim = arrow.transform.rotation * Vector3.forward, way = (target.transform.position - arrow.transform.position).normalized;
		// Both vectors are unit length, so a difference under 0.01 means nearly the same
		// direction.
		Assert.InRange ((aim - way).magnitude, 0, 0.01f);
		// Only the red channel is compared.
		Assert.Equal (target.GetComponent<ColourSensor> ().ArrowColor.r, arrow.GetComponent<MeshRenderer> ().material.color.r);
	}

	protected static string Active ()
	{
		return UnityEngine.SceneManagement.SceneManager.GetActiveScene ().name;
	}
}
