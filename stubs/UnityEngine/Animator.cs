// Stand-in of the Unity engine: an animator, which only keeps its bool parameters.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<int, bool> bools = new Dictionary<int, bool>();

		public static int StringToHash(string name)
		{
			return name.GetHashCode();
		}

		public void SetBool(int id, bool value)
		{
			bools[id] = value;
		}

		public bool GetBool(int id)
		{
			return bools.TryGetValue(id, out bool value) && value;
		}
	}
}
