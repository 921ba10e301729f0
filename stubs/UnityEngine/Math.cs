// Stand-in for Unity's math and physics queries (UnityEngine): vectors, rotations, colours, random numbers and
// ray casts against box colliders. Rotations use System.Numerics; it is not Unity.
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		internal Vector3 (N.Vector3 v) : this (v.X, v.Y, v.Z)
		{
		}

		internal N.Vector3 Numerics { get { return new N.Vector3 (x, y, z); } }

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }

		public float magnitude { get { return Numerics.Length (); } }
		public Vector3 normalized { get { return magnitude > 1e-5f ? this / magnitude : zero; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Mathf.Clamp01 (t);
		}
	}

	public struct Quaternion
	{
		N.Quaternion q;

		Quaternion (N.Quaternion q)
		{
			this.q = q;
		}

		public static Quaternion identity { get { return new Quaternion (N.Quaternion.Identity); } }

		internal Quaternion Normalized ()
		{
			return q.Length () > 0 ? new Quaternion (N.Quaternion.Normalize (q)) : identity;
		}

		public static Quaternion Inverse (Quaternion rotation)
		{
			return new Quaternion (N.Quaternion.Inverse (rotation.q));
		}

		static N.Quaternion Axis (N.Vector3 axis, float degrees)
		{
			return N.Quaternion.CreateFromAxisAngle (axis, degrees * Mathf.Deg2Rad);
		}

		/// <summary>Z first, then X, then Y, as Unity applies them.</summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion (Axis (N.Vector3.UnitY, y) * Axis (N.Vector3.UnitX, x) * Axis (N.Vector3.UnitZ, z));
		}

		public Vector3 eulerAngles {
			get {
				float x = System.MathF.Asin (System.Math.Clamp (2 * (q.W * q.X - q.Y * q.Z), -1f, 1f));
				float y = System.MathF.Atan2 (2 * (q.X * q.Z + q.W * q.Y), 1 - 2 * (q.X * q.X + q.Y * q.Y));
				float z = System.MathF.Atan2 (2 * (q.X * q.Y + q.W * q.Z), 1 - 2 * (q.X * q.X + q.Z * q.Z));
				return new Vector3 (Degrees (x), Degrees (y), Degrees (z));
			}
		}

		static float Degrees (float radians)
		{
			float degrees = radians * Mathf.Rad2Deg % 360f;
			return degrees < 0 ? degrees + 360f : degrees;
		}

		public static Quaternion LookRotation (Vector3 forward)
		{
			N.Vector3 f = N.Vector3.Normalize (forward.Numerics);
			N.Vector3 right = N.Vector3.Cross (N.Vector3.UnitY, f);
			if (forward.magnitude < 1e-5f)
				return identity;
			if (right.Length () < 1e-5f)
				return FromToRotation (Vector3.forward, forward);
			right = N.Vector3.Normalize (right);
			N.Vector3 up = N.Vector3.Cross (f, right);
			N.Matrix4x4 m = new N.Matrix4x4 (right.X, right.Y, right.Z, 0, up.X, up.Y, up.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1);
			return new Quaternion (N.Quaternion.CreateFromRotationMatrix (m));
		}

		public static Quaternion FromToRotation (Vector3 fromDirection, Vector3 toDirection)
		{
			N.Vector3 from = N.Vector3.Normalize (fromDirection.Numerics), to = N.Vector3.Normalize (toDirection.Numerics);
			N.Vector3 axis = N.Vector3.Cross (from, to);
			float dot = System.Math.Clamp (N.Vector3.Dot (from, to), -1f, 1f);
			if (axis.Length () < 1e-6f) {
				if (dot > 0)
					return identity;
				axis = N.Vector3.Cross (from, System.MathF.Abs (from.X) < 0.9f ? N.Vector3.UnitX : N.Vector3.UnitY);
			}
			return new Quaternion (N.Quaternion.CreateFromAxisAngle (N.Vector3.Normalize (axis), System.MathF.Acos (dot)));
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			return new Quaternion (N.Quaternion.Slerp (a.q, b.q, Mathf.Clamp01 (t))).Normalized ();
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (a.q * b.q);
		}

		public static Vector3 operator * (Quaternion rotation, Vector3 point)
		{
			return new Vector3 (N.Vector3.Transform (point.Numerics, rotation.q));
		}
	}

	public static class Mathf
	{
		/// <summary>
		/// These are internal here, while Unity's Mathf.Deg2Rad, Rad2Deg and Clamp01 are public, so
		/// game code cannot use them against this stub.
		/// </summary>
		internal const float Deg2Rad = System.MathF.PI / 180f;
		internal const float Rad2Deg = 180f / System.MathF.PI;

		internal static float Clamp01 (float t)
		{
			return t < 0 ? 0 : t > 1 ? 1 : t;
		}

		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Clamp01 (t);
		}

		/// <summary>Takes the shortest way round from a to b.</summary>
		public static float LerpAngle (float a, float b, float t)
		{
			float delta = ((b - a) % 360f + 540f) % 360f - 180f;
			return a + delta * Clamp01 (t);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public Color (float r, float g, float b) : this (r, g, b, 1f)
		{
		}

		public static Color red { get { return new Color (1, 0, 0); } }
	}

	public static class Random
	{
		static System.Random generator = new System.Random ();

		/// <summary>
		/// Seeds System.Random, so a seed gives other numbers than the same seed gives in Unity.
		/// </summary>
		public static void InitState (int seed)
		{
			generator = new System.Random (seed);
		}

		public static int Range (int min, int max)
		{
			return generator.Next (min, max);
		}
	}

	public struct RaycastHit
	{
		public float distance;
		public Vector3 point;
		public Vector3 normal;
	}

	public static class Physics
	{
		public static bool Raycast (Vector3 origin, Vector3 direction, float maxDistance)
		{
			RaycastHit hit;
			return Raycast (origin, direction, out hit, maxDistance);
		}

		/// <summary>Casts against the enabled BoxColliders of active objects, each an axis-aligned box.</summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			float[] o = { origin.x, origin.y, origin.z };
			Vector3 unit = direction.normalized;
			float[] d = { unit.x, unit.y, unit.z };
			foreach (GameObject go in EngineHost.objects)
				if (go.activeInHierarchy)
					foreach (Component component in go.components) {
						// Only BoxColliders are hit, and each box ignores its object's rotation
						// and scale; Unity also casts against other colliders such as
						// CapsuleCollider and CharacterController, and rotates and scales boxes.
						BoxCollider box = component as BoxCollider;
						if (box == null || !box.enabled)
							continue;
						Vector3 c = go.transform.position + box.center;
						float[] min = { c.x - box.size.x / 2, c.y - box.size.y / 2, c.z - box.size.z / 2 };
						float[] max = { c.x + box.size.x / 2, c.y + box.size.y / 2, c.z + box.size.z / 2 };
						float near = float.MinValue, far = float.MaxValue;
						int axis = -1;
						bool miss = false;
						for (int i = 0; i < 3 && !miss; i++) {
							if (System.MathF.Abs (d [i]) < 1e-7f) {
								miss = o [i] < min [i] || o [i] > max [i];
								continue;
							}
							float t1 = (min [i] - o [i]) / d [i], t2 = (max [i] - o [i]) / d [i];
							if (System.MathF.Min (t1, t2) > near) {
								near = System.MathF.Min (t1, t2);
								axis = i;
							}
							far = System.MathF.Min (far, System.MathF.Max (t1, t2));
						}
						if (miss || axis < 0 || near > far || near < 0 || near > maxDistance || near >= hitInfo.distance)
							continue;
						float[] n = { 0, 0, 0 };
						n [axis] = d [axis] > 0 ? -1 : 1;
						hitInfo = new RaycastHit { distance = near, point = origin + unit * near, normal = new Vector3 (n [0], n [1], n [2]) };
					}
			return hitInfo.distance < float.MaxValue;
		}
	}
}
