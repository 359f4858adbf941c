// Stand-in of the Unity engine's UI: an image; nothing is drawn.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
	}
}
