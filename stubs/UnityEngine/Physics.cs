// Stand-in of the Unity engine: the physics settings that the scripts read.
namespace UnityEngine
{
	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}
}
