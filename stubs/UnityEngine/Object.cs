// Stand-in of the Unity engine: the base of objects and components, with Destroy and Instantiate.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;
		// Destroys asked for, with the scaled seconds left before each.
		static List<(Object, float)> doomed = new List<(Object, float)>();

		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		public static void Destroy(Object obj, float t = 0)
		{
			doomed.Add((obj, t));
		}

		// Called by the frame loop at the end of each frame.
		internal static void EndFrame()
		{
			List<(Object, float)> now = doomed;
			doomed = new List<(Object, float)>();
			foreach ((Object obj, float t) in now)
			{
				if (t - Time.deltaTime > 1e-4f)
					doomed.Add((obj, t - Time.deltaTime));
				else
					obj.Remove();
			}
		}

		internal static void Clear()
		{
			doomed.Clear();
			foreach (GameObject g in GameObject.all.ToArray())
				g.Remove();
		}

		internal virtual void Remove()
		{
			destroyed = true;
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = original.Clone(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}
}
