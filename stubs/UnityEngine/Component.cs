// Stand-in of the Unity engine: a part of a GameObject, reached by its messages.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		internal bool awoken;

		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public bool CompareTag(string tag)
		{
			return gameObject.CompareTag(tag);
		}

		// Calls the named method, whatever its access, on this class or its bases; false when none has it.
		internal bool Call(string method, object arg = null)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(method, flags);
				if (m == null)
					continue;
				try
				{
					m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { arg });
				}
				catch (TargetInvocationException e)
				{
					Debug.Log(e.InnerException);
				}
				return true;
			}
			return false;
		}

		internal virtual Component Copy()
		{
			return (Component)MemberwiseClone();
		}

		internal override void Remove()
		{
			base.Remove();
			gameObject.Drop(this);
		}
	}
}
