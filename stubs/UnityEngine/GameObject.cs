// Stand-in of the Unity engine: a scene object with its components, found by name or tag.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		// Stand-in only: every object of the scene, in the order they were made.
		public static readonly List<GameObject> all = new List<GameObject>();
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		readonly List<Component> components = new List<Component>();
		bool self = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this, awoken = true };
			components.Add(transform);
			all.Add(this);
		}

		public bool activeSelf
		{
			get { return self; }
		}

		public bool activeInHierarchy
		{
			get { return self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			self = value;
			Wake();
		}

		// Awake for each component, here and below, that is now active and has not had it.
		void Wake()
		{
			if (!activeInHierarchy)
				return;
			foreach (Component c in components.ToArray())
			{
				if (!c.awoken)
				{
					c.awoken = true;
					c.Call("Awake");
				}
			}
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Wake();
		}

		public T GetComponent<T>()
		{
			T[] found = GetComponents<T>();
			return found.Length > 0 ? found[0] : default(T);
		}

		public T[] GetComponents<T>()
		{
			return components.FindAll(c => c is T).ConvertAll(c => (T)(object)c).ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			Wake();
			return c;
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		// Reaches every component, disabled ones too, of an active object.
		public void SendMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy)
				return;
			bool received = false;
			foreach (Component c in components.ToArray())
				received |= c.Call(methodName, value);
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			return all.Find(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindWithTag(string tag)
		{
			return all.Find(g => g.tag == tag && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindWithTag(tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return all.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}

		internal override void Remove()
		{
			base.Remove();
			all.Remove(this);
			transform.parent = null;
			foreach (Component c in components.ToArray())
				c.Remove();
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Remove();
		}

		internal void Drop(Component c)
		{
			components.Remove(c);
		}

		// A copy with copies of the components and children, under the given parent.
		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = tag, layer = layer, self = self };
			copy.transform.parent = parent;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
			{
				if (c is Transform)
					continue;
				Component k = c.Copy();
				k.gameObject = copy;
				k.awoken = false;
				copy.components.Add(k);
			}
			copy.Wake();
			foreach (Transform child in transform.children)
				child.gameObject.Clone(copy.transform);
			return copy;
		}
	}
}
