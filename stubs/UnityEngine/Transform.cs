// Stand-in of the Unity engine: place, turn and scale of an object, and its children in order.
// It keeps no parent offsets, so position and localPosition are one value; turns take yaw and pitch.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform up;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 angles;
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return up; }
			set
			{
				if (up != null)
					up.children.Remove(this);
				up = value;
				if (up != null)
					up.children.Add(this);
			}
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}

		public Vector3 localEulerAngles
		{
			get { return angles; }
			set { angles = new Vector3(Quaternion.Wrap(value.x), Quaternion.Wrap(value.y), Quaternion.Wrap(value.z)); }
		}

		public Quaternion rotation
		{
			get { return new Quaternion { eulerAngles = angles }; }
			set { localEulerAngles = value.eulerAngles; }
		}

		public Vector3 forward
		{
			get { return TransformDirection(Vector3.forward); }
		}

		public Vector3 right
		{
			get { return TransformDirection(Vector3.right); }
		}

		// Pitch about x, then yaw about y.
		public Vector3 TransformDirection(Vector3 direction)
		{
			double p = angles.x * Math.PI / 180, w = angles.y * Math.PI / 180;
			double y = direction.y * Math.Cos(p) - direction.z * Math.Sin(p);
			double z = direction.y * Math.Sin(p) + direction.z * Math.Cos(p);
			return new Vector3((float)(direction.x * Math.Cos(w) + z * Math.Sin(w)), (float)y, (float)(z * Math.Cos(w) - direction.x * Math.Sin(w)));
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localEulerAngles = angles + new Vector3(xAngle, yAngle, zAngle);
		}

		public void LookAt(Transform target)
		{
			rotation = Quaternion.LookRotation(target.position - position);
		}
	}
}
