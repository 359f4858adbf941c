// Stand-in of the Unity engine: the frame's scaled step.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}
}
