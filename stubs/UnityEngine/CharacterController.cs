// Stand-in of the Unity engine: a character's collider; Move adds the motion to the position.
namespace UnityEngine
{
	public class CharacterController : Collider
	{
		public bool detectCollisions = true;

		public void Move(Vector3 motion)
		{
			transform.position = transform.position + motion;
		}
	}
}
