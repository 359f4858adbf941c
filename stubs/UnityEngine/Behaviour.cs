// Stand-in of the Unity engine: a component that can be switched off.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		public bool enabled = true;
	}
}
