// Stand-in of the Unity engine: the listener's pause of all sound.
namespace UnityEngine
{
	public static class AudioListener
	{
		public static bool pause;
	}
}
