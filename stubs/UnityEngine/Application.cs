// Stand-in of the Unity engine: scene loading and the frame loop.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel;
		// Stand-in only: the host's scene builder, given the scene's index.
		public static Action<int> loader;

		// Clears the scene and builds the asked one at once, before the next frame.
		public static void LoadLevel(int index)
		{
			Object.Clear();
			loadedLevel = index;
			loader(index);
		}

		// Stand-in only: one frame of the given real step. Start, FixedUpdate and Update for enabled
		// scripts on active objects, then coroutines and timed calls, then the frame's destroys.
		public static void RunFrame(float step)
		{
			Time.deltaTime = step * Time.timeScale;
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject g in GameObject.all.ToArray())
				scripts.AddRange(g.GetComponents<MonoBehaviour>());
			foreach (MonoBehaviour s in scripts)
			{
				if (Live(s) && !s.started)
				{
					s.started = true;
					s.Call("Start");
				}
			}
			foreach (string message in new[] { "FixedUpdate", "Update" })
			{
				foreach (MonoBehaviour s in scripts)
				{
					if (Live(s) && s.started)
						s.Call(message);
				}
			}
			foreach (MonoBehaviour s in scripts)
			{
				if (!s.destroyed)
					s.Step();
			}
			Object.EndFrame();
			Input.EndFrame();
		}

		static bool Live(MonoBehaviour s)
		{
			return s.enabled && !s.destroyed && s.gameObject.activeInHierarchy;
		}
	}
}
