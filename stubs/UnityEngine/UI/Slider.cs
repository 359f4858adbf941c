// Stand-in of the Unity engine's UI: a slider whose value stays between minValue and maxValue.
namespace UnityEngine.UI
{
	public class Slider : Component
	{
		public float minValue;
		public float maxValue = 1;
		float current;

		public float value
		{
			get { return current; }
			set { current = Mathf.Clamp(value, minValue, maxValue); }
		}
	}
}
