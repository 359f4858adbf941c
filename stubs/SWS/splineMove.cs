// Stand-in for the waypoint package's path mover: it keeps whether the movement is paused.
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public bool paused;

		public void Pause(float seconds)
		{
			paused = true;
		}
	}
}
