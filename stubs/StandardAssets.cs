// Stand-ins for two Standard Assets scripts (UnityStandardAssets.Cameras.LookatTarget and
// UnityStandardAssets.Utility.AutoMoveAndRotate): a transform that faces its target, and one that moves at a speed.
using UnityEngine;

namespace UnityStandardAssets.Cameras
{
	public class LookatTarget : MonoBehaviour
	{
		Transform target;

		public void SetTarget (Transform newTransform)
		{
			target = newTransform;
		}

		void LateUpdate ()
		{
			if (target)
				transform.LookAt (target);
		}
	}
}

namespace UnityStandardAssets.Utility
{
	public class AutoMoveAndRotate : MonoBehaviour
	{
		public class UnitsPerSecond
		{
			public Vector3 value;
		}

		public UnitsPerSecond moveUnitsPerSecond = new UnitsPerSecond ();

		void Update ()
		{
			transform.localPosition = transform.localPosition + moveUnitsPerSecond.value * Time.deltaTime;
		}
	}
}

namespace UnityStandardAssets.Vehicles.Car
{
}
