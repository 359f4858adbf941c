// Stand-in of the Unity engine: one clip's settings in an Animation.
namespace UnityEngine
{
	public class AnimationState
	{
		public float speed = 1;
	}
}
