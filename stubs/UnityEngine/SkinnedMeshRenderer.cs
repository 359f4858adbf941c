// Stand-in of the Unity engine: a model's renderer, which draws nothing and keeps whether it is on.
namespace UnityEngine
{
	public class SkinnedMeshRenderer : Component
	{
		public bool enabled = true;
	}
}
