// Stand-in of the Unity engine: what OnCollisionEnter is given, the other object.
namespace UnityEngine
{
	public class Collision
	{
		public GameObject gameObject;
	}
}
