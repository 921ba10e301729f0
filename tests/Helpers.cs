/*
 * Tests small scene behaviours: passengers walking between waypoints, camera following, look-at
 * helpers, ground snapping and balance, and wheel spin, image opacity and footstep muting. At,
 * Near and Faces build tagged positions and compare vectors within a tolerance; Set writes
 * non-public fields by reflection.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using Xunit;

public class Helpers : Host
{
	/// <summary>
	/// Creates an object with the given tag at (x, y, z), passing the tag as Obj's first argument
	/// too.
	/// </summary>
	static Transform At (float x, float y, float z, string tag = "Untagged")
	{
		var go = Obj (tag);
		go.tag = tag;
		go.transform.position = new Vector3 (x, y, z);
		return go.transform;
	}

	/// <summary>
	/// Passes when the two vectors are no more than tolerance apart; the default is 0.01.
	/// </summary>
	static void Near (Vector3 expected, Vector3 actual, float tolerance = 0.01f)
	{
		Assert.InRange ((expected - actual).magnitude, 0, tolerance);
	}

	/// <summary>
	/// Checks that the looker's forward vector equals the normalised direction to the target.
	/// </summary>
	static void Faces (Transform looker, Transform target)
	{
		Near ((target.position - looker.position).normalized, looker.rotation * Vector3.forward);
	}

	[Fact]
	public void J26_PassengersWalking ()
	{
		var walker = With<CharacterController> ("Walker");
		var animator = walker.AddComponent<Animator> ();
		var move = walker.AddComponent<CharacterMovement> ();
		var pauser = With<CharacterController> ("Pauser");
		var clips = pauser.AddComponent<Animation> ();
		var pause = pauser.AddComponent<CharacterMovementWithPause> ();
		(move.waypoint, move.pauseDuration, move.loop) = (new [] { At (0, 0, 3), At (3, 5, 3) }, 0.5f, false);
		(pause.waypoint, pause.pauseDuration, pause.loop) = (move.waypoint, 0.5f, false);
		// Both walkers share waypoints (0,0,3) and (3,5,3). After 0.5 s both are at z ≈ 1.5 facing
		// forward, and the waypoint's y of 5 is not reached: J26 later finds the walker at (2.7,
		// 0, 3).
		Seconds (0.5f);
		Assert.Equal ("Walk", animator.playing);
		Assert.True (clips.IsPlaying ("Walk"));
		foreach (var body in new [] { walker, pauser }) {
			Near (new Vector3 (0, 0, 1.5f), body.transform.position, 0.06f);
			Near (Vector3.forward, body.transform.rotation * Vector3.forward);
		}
		// The pausing walker alternates clips: it idles with "Idle_Combat_Neck0" at the first
		// waypoint, walks again, then idles with "Idle_Combat_Shoulders".
		Seconds (0.5f);
		Assert.True (clips.IsPlaying ("Idle_Combat_Neck0"));
		Seconds (0.5f);
		Assert.True (clips.IsPlaying ("Walk"));
		Seconds (0.9f);
		Assert.True (clips.IsPlaying ("Idle_Combat_Shoulders"));
		Near (new Vector3 (2.7f, 0, 3), walker.transform.position, 0.06f);
		Seconds (1);
		Assert.Equal ("Idle", animator.playing);
		Vector3 rest = walker.transform.position;
		Seconds (1);
		Assert.Equal (rest, walker.transform.position);
		Assert.Equal (rest, pauser.transform.position);
		// With loop off both walkers stay put; turning it on makes the walker head back, so x
		// drops below its rest value.
		move.loop = true;
		Frames (2);
		Assert.Equal ("Walk", animator.playing);
		Assert.InRange (walker.transform.position.x, 0, rest.x - 0.01f);
	}

	static void Set (object target, string field, object value)
	{
		target.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue (target, value);
	}

	[Fact]
	public void J27_CameraFollow ()
	{
		var target = At (10, 0, 0);
		target.rotation = Quaternion.Euler (30, 90, 0);
		var follow = Add<FollowTargetCamera> ();
		follow.Target = target;
		Frames ();
		// After one frame the follower is expected at x = 10·5/60 ≈ 0.83 toward the target at x
		// 10; after 600 frames it has arrived and matches the target's heading.
		Near (new Vector3 (10 * 5 / 60f, 0, 0), follow.transform.position);
		Frames (600);
		Near (target.position, follow.transform.position);
		Near (new Vector3 (1, 0, 0), follow.transform.rotation * Vector3.forward);
		target.rotation = Quaternion.Euler (-90, 0, 0);
		Frames (600);
		Near (Vector3.forward, follow.transform.rotation * Vector3.forward);
		// SmoothFollow's settings are non-public, so Set writes them. It rises to y 2.5 after one
		// frame and to 5 after twenty more, then faces the target.
		var smooth = Add<SmoothFollow> ();
		Set (smooth, "target", target);
		Set (smooth, "rotationDamping", 60f);
		Set (smooth, "heightDamping", 30f);
		target.rotation = Quaternion.Euler (20, 90, 0);
		Frames ();
		Near (new Vector3 (0, 2.5f, 0), smooth.transform.position);
		Frames (20);
		Near (new Vector3 (0, 5, 0), smooth.transform.position);
		Faces (smooth.transform, target);
	}

	[Fact]
	public void J28_LookAtHelpers ()
	{
		var look = Add<LookAt> ();
		var cycle = Add<LookAtCycle> ();
		var checkpoint = At (5, 0, 0, "CheckPoint");
		var finish = At (0, 0, -5, "Finish");
		Frames ();
		// With no MainCamera, LookAt keeps the identity rotation; once one exists it turns toward
		// it.
		Assert.Equal (Quaternion.identity.eulerAngles, look.transform.eulerAngles);
		Faces (cycle.transform, checkpoint);
		var camera = At (0, 5, 5, "MainCamera");
		Frames ();
		Faces (look.transform, camera);
		// LookAtCycle faces a CheckPoint while one is active, falls back to the Finish, and
		// disables its own object when neither is active.
		checkpoint.gameObject.SetActive (false);
		Frames ();
		Faces (cycle.transform, finish);
		finish.gameObject.SetActive (false);
		Frames ();
		Assert.False (cycle.gameObject.activeSelf);
	}

	[Fact]
	public void J29_GroundAndBalance ()
	{
		Add<BoxCollider> ("Ground").size = new Vector3 (10, 1, 10);
		var ground = Add<Navmeshrotationtest> ();
		ground.changeinY = 0.2f;
		ground.transform.position = new Vector3 (0, 3, 0);
		var air = Add<Navmeshrotationtest> ();
		air.transform.position = new Vector3 (20, 3, 0);
		var leaning = Add<Navmeshrotationtest> ();
		leaning.transform.position = new Vector3 (30, 3, 0);
		leaning.transform.Rotate (0, 0, 10);
		var wall = Add<BoxCollider> ("Wall");
		(wall.size, wall.transform.position) = (new Vector3 (1, 20, 1), new Vector3 (31, 0, 0));
		var jump = Add<jumpToSwitchCam> ();
		jump.transform.position = new Vector3 (0, 2, 0);
		// Console output is captured while jumpToSwitchCam moves from y 2 to y 4; exactly one "_"
		// line must be written.
		var output = new System.IO.StringWriter ();
		var console = Console.Out;
		Console.SetOut (output);
		Frames ();
		jump.transform.position = new Vector3 (0, 4, 0);
		Frames ();
		Console.SetOut (console);
		Assert.Equal ("_" + Environment.NewLine, output.ToString ());
		// The grounded tester snaps onto the top of the 1-unit-high ground box at y 0.5 and stays
		// upright. The one over empty space stays where it was, and the leaning one next to the
		// wall ends with z at 100°.
		Near (new Vector3 (0, 0.5f, 0), ground.transform.position);
		Near (Vector3.up, ground.transform.rotation * Vector3.up);
		Assert.Equal (new Vector3 (20, 3, 0), air.transform.position);
		Assert.InRange (leaning.transform.eulerAngles.z, 99.9f, 100.1f);
		var balance = Add<Balance> ();
		balance.transform.Rotate (10, 0, 0);
		Frames ();
		// Tilting Balance by 10° gives an XValue of about 22; tilting it to -10° gives about -16.
		Assert.InRange (balance.XValue, 21.9f, 22.1f);
		balance.transform.Rotate (-20, 0, 0);
		Frames ();
		Assert.InRange (balance.XValue, -16.1f, -15.9f);
	}

	[Fact]
	public void J30_WheelsOpacityAndSteps ()
	{
		var truck = Add<TireRotation> ();
		truck.Truck = true;
		var wheel = Add<TireRotation> ();
		var fade = Add<OpacityChange> ();
		(fade.bg, fade.TransperancyRate) = (With<Image> (), 0.3f);
		fade.bg.GetComponent<Image> ().color = new Color (0.2f, 0.4f, 0.6f);
		var steps = With<AudioSource> ().AddComponent<CharachterWalkingSoundControl> ();
		// After six frames the truck wheel's x angle reads 330 and a plain wheel's y angle reads
		// 18.
		Frames (6);
		Assert.InRange (truck.transform.eulerAngles.x, 329.9f, 330.1f);
		Assert.InRange (wheel.transform.eulerAngles.y, 17.9f, 18.1f);
		var color = fade.bg.GetComponent<Image> ().color;
		// OpacityChange keeps the image's RGB and sets alpha to TransperancyRate, following a
		// later change to 0.8.
		Assert.Equal (new [] { 0.2f, 0.4f, 0.6f, 0.3f }, new [] { color.r, color.g, color.b, color.a });
		fade.TransperancyRate = 0.8f;
		// The footstep source is muted and is muted again a frame after being unmuted.
		Assert.True (steps.GetComponent<AudioSource> ().mute);
		steps.GetComponent<AudioSource> ().mute = false;
		Frames ();
		Assert.Equal (0.8f, fade.bg.GetComponent<Image> ().color.a);
		Assert.True (steps.GetComponent<AudioSource> ().mute);
	}
}
