// Stand-in of the Unity engine: legacy animation, which only keeps the clip that plays.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		public WrapMode wrapMode;
		// Stand-in only: the name of the clip that plays.
		public string playing;
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
					states[name] = new AnimationState();
				return states[name];
			}
		}

		public void Play(string animation)
		{
			playing = animation;
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}
}
