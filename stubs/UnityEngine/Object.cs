// Stand-in for UnityEngine.Object: the base of every scene object. A destroyed object compares
// equal to null and tests false, as in Unity.
using System;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool destroyed;
		[NonSerialized] internal string objectName = "";
		[NonSerialized] internal readonly int id = ++lastId;
		static int lastId;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static implicit operator bool(Object o) { return Alive(o); }

		public static bool operator ==(Object a, Object b)
		{
			if (!Alive(a) || !Alive(b)) return !Alive(a) && !Alive(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && !Alive(this); }

		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Gives only the name here, whereas Unity's ToString also adds the type in parentheses.
		/// </summary>
		public override string ToString() { return name; }

		public static Object Instantiate(Object original) { return Engine.Instantiate(original, null, null); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Instantiate(original, position, rotation);
		}

		public static void Destroy(Object obj) { Engine.Destroy(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component c ? c.gameObject : target as GameObject;
			// Marks the whole root hierarchy as kept even when called on a child; Unity's
			// DontDestroyOnLoad is meant only for root objects and components on them.
			go.transform.root.gameObject.kept = true;
		}
	}
}
