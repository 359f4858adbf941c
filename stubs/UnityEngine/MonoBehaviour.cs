// Stand-in of the Unity engine: the base of scripts, with coroutines and timed calls in scaled time.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		// Running coroutines, with the scaled seconds each still waits.
		List<(IEnumerator, float)> routines = new List<(IEnumerator, float)>();

		public void StartCoroutine(IEnumerator routine)
		{
			Resume(routine);
		}

		public void Invoke(string methodName, float time)
		{
			StartCoroutine(Later(methodName, time, -1));
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			StartCoroutine(Later(methodName, time, repeatRate));
		}

		IEnumerator Later(string methodName, float time, float repeatRate)
		{
			yield return new WaitForSeconds(time);
			do
			{
				Call(methodName);
				yield return new WaitForSeconds(repeatRate);
			} while (repeatRate >= 0);
		}

		// Runs the routine to its next yield.
		void Resume(IEnumerator routine)
		{
			try
			{
				if (routine.MoveNext())
				{
					WaitForSeconds wait = routine.Current as WaitForSeconds;
					routines.Add((routine, wait == null ? 0 : wait.seconds));
				}
			}
			catch (Exception e)
			{
				Debug.Log(e);
			}
		}

		// Called by the frame loop after Update: resumes the routines whose wait is over.
		internal void Step()
		{
			List<(IEnumerator, float)> now = routines;
			routines = new List<(IEnumerator, float)>();
			foreach ((IEnumerator routine, float wait) in now)
			{
				if (destroyed)
					return;
				if (wait - Time.deltaTime > 1e-4f)
					routines.Add((routine, wait - Time.deltaTime));
				else
					Resume(routine);
			}
		}

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			copy.routines = new List<(IEnumerator, float)>();
			return copy;
		}
	}
}
