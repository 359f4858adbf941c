// Stand-in of the Unity engine: float math.
namespace UnityEngine
{
	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}
	}
}
