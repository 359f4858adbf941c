// Stand-in of the Unity engine: buttons and axes, set by the host.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>();
		static readonly HashSet<string> pressed = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetButton(string buttonName)
		{
			return held.Contains(buttonName);
		}

		// True only in the frame after the button went down.
		public static bool GetButtonDown(string buttonName)
		{
			return pressed.Contains(buttonName);
		}

		public static float GetAxis(string axisName)
		{
			return axes.TryGetValue(axisName, out float value) ? value : 0;
		}

		// Stand-in only: holds or releases a button.
		public static void SetButton(string buttonName, bool down)
		{
			if (!down)
				held.Remove(buttonName);
			else if (held.Add(buttonName))
				pressed.Add(buttonName);
		}

		// Stand-in only: sets an axis, -1 to 1.
		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		internal static void EndFrame()
		{
			pressed.Clear();
		}
	}
}
