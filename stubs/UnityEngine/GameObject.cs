// Stand-in for UnityEngine.GameObject: a named object holding components, active or not, found by
// name and tag among the active objects of the scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> components = new List<Component>();
		[NonSerialized] internal bool activeSelfValue = true;
		[NonSerialized] internal bool isAsset;
		[NonSerialized] internal bool kept;
		[NonSerialized] Transform transformValue;
		/// <summary>
		/// Any string is accepted here; Unity throws when a script assigns a tag that is not
		/// defined.
		/// </summary>
		public string tag = "Untagged";

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool withTransform)
		{
			this.name = name;
			isAsset = Engine.buildingAsset;
			Engine.Register(this);
			if (withTransform) transformValue = AddComponent<Transform>();
		}

		public Transform transform { get { return transformValue ?? (transformValue = GetComponent<Transform>()); } }
		public GameObject gameObject { get { return this; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public bool activeSelf { get { return activeSelfValue; } }

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parentValue)
					if (!t.gameObject.activeSelfValue) return false;
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (activeSelfValue == value) return;
			List<GameObject> tree = transform.Subtree().Select(t => t.gameObject).ToList();
			List<bool> before = tree.Select(g => g.activeInHierarchy).ToList();
			activeSelfValue = value;
			for (int i = 0; i < tree.Count; i++)
				if (tree[i].activeInHierarchy != before[i]) Engine.ActiveChanged(tree[i], !before[i]);
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T t && !c.destroyed) return t;
			return null;
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : class
		{
			return transform.Subtree().Where(t => includeInactive || t.gameObject.activeInHierarchy)
				.SelectMany(t => t.gameObject.components.OfType<T>()).ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			return c;
		}

		internal void Attach(Component c)
		{
			c.gameObjectValue = this;
			components.Add(c);
			Engine.ComponentAdded(c);
		}

		public void SendMessage(string methodName, object value = null)
		{
			// A message that no component receives passes silently here; Unity's SendMessage logs
			// an error by default when there is no receiver.
			foreach (Component c in components.ToList()) Engine.Call(c, methodName, value);
		}

		public static GameObject Find(string name)
		{
			return Engine.SceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that is not defined gives null in this stub, unlike Unity, which throws a
			// UnityException.
			return Engine.SceneObjects().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag that is not defined gives an empty array here, where Unity throws.
			return Engine.SceneObjects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}
}
