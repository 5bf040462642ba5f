// Stand-in for UnityEngine.Transform: position, rotation and scale in a parent/child hierarchy.
// Enumerating a Transform walks its children by index, as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { World, Self }

	public sealed class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		[NonSerialized] internal Transform parentValue;
		[NonSerialized] internal readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentValue; }
			set
			{
				Vector3 worldPosition = position, worldScale = lossyScale;
				Quaternion worldRotation = rotation;
				parentValue?.children.Remove(this);
				parentValue = value;
				value?.children.Add(this);
				rotation = worldRotation;
				position = worldPosition;
				Vector3 parentScale = value == null ? new Vector3(1f, 1f, 1f) : value.lossyScale;
				localScale = new Vector3(worldScale.x / parentScale.x, worldScale.y / parentScale.y, worldScale.z / parentScale.z);
			}
		}

		public Transform root { get { return parentValue == null ? this : parentValue.root; } }

		public Vector3 position
		{
			get { return parentValue == null ? localPosition : parentValue.TransformPoint(localPosition); }
			set { localPosition = parentValue == null ? value : parentValue.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentValue == null ? localRotation : parentValue.rotation * localRotation; }
			set { localRotation = parentValue == null ? value : Quaternion.Inverse(parentValue.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

		public Vector3 lossyScale { get { return parentValue == null ? localScale : Vector3.Scale(parentValue.lossyScale, localScale); } }

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 p = localPosition + localRotation * Vector3.Scale(localScale, point);
			return parentValue == null ? p : parentValue.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 p = (parentValue == null ? point : parentValue.InverseTransformPoint(point)) - localPosition;
			p = Quaternion.Inverse(localRotation) * p;
			return new Vector3(p.x / localScale.x, p.y / localScale.y, p.z / localScale.z);
		}

		public void Translate(Vector3 translation) { position = position + rotation * translation; }

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(xAngle, yAngle, zAngle);
			if (relativeTo == Space.Self) localRotation = localRotation * q;
			else rotation = q * rotation;
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < childCount; i++) yield return GetChild(i);
		}

		internal IEnumerable<Transform> Subtree()
		{
			yield return this;
			foreach (Transform child in children.ToArray())
				foreach (Transform t in child.Subtree()) yield return t;
		}
	}
}
