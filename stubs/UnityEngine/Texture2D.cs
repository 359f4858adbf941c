// Stand-in of the Unity engine: an image asset; nothing is drawn.
namespace UnityEngine
{
	public class Texture2D : Object
	{
	}
}
