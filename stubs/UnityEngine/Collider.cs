// Stand-in of the Unity engine: a collider, handed to OnTriggerEnter.
namespace UnityEngine
{
	public class Collider : Component
	{
	}
}
