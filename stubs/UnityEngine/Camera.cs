// Stand-in of the Unity engine: a camera, which only keeps whether it is on.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		// The first enabled camera on an active object tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (GameObject g in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = g.GetComponent<Camera>();
					if (c != null && c.enabled)
						return c;
				}
				return null;
			}
		}
	}
}
