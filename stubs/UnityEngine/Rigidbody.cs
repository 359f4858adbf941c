// Stand-in of the Unity engine: a body's physics settings; there is no physics, so it only keeps them.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool useGravity = true;

		public Quaternion rotation
		{
			get { return transform.rotation; }
			set { transform.rotation = value; }
		}

		public void MoveRotation(Quaternion rot)
		{
			transform.rotation = rot;
		}
	}
}
