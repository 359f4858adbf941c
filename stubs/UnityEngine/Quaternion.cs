// Stand-in of the Unity engine: a rotation, kept as its Euler angles in degrees.
using System;

namespace UnityEngine
{
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion identity
		{
			get { return new Quaternion(); }
		}

		// Yaw and pitch that turn Vector3.forward onto the given direction.
		public static Quaternion LookRotation(Vector3 forward)
		{
			double yaw = Math.Atan2(forward.x, forward.z) * 180 / Math.PI;
			double pitch = Math.Atan2(-forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z)) * 180 / Math.PI;
			return new Quaternion { eulerAngles = new Vector3(Wrap((float)pitch), Wrap((float)yaw), 0) };
		}

		// Each angle goes the short way round, t clamped to 0..1.
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp(t, 0, 1);
			Vector3 from = a.eulerAngles, to = b.eulerAngles;
			return new Quaternion { eulerAngles = new Vector3(Turn(from.x, to.x, t), Turn(from.y, to.y, t), Turn(from.z, to.z, t)) };
		}

		static float Turn(float from, float to, float t)
		{
			float delta = Wrap(to - from + 180) - 180;
			return Wrap(from + delta * t);
		}

		// An angle in degrees, brought into 0..360.
		internal static float Wrap(float angle)
		{
			angle %= 360;
			return angle < 0 ? angle + 360 : angle + 0; // + 0 makes -0 plain 0
		}

		public override string ToString()
		{
			return eulerAngles.ToString();
		}
	}
}
