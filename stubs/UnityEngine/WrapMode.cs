// Stand-in of the Unity engine: how a clip ends.
namespace UnityEngine
{
	public enum WrapMode
	{
		Once,
		Loop
	}
}
