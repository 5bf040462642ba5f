// Stand-ins for UnityEngine.Component, Behaviour and MonoBehaviour: parts of a GameObject; a
// MonoBehaviour's messages (Awake, Start, Update...) are sent by Engine, found by name.
using System;
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		[NonSerialized] internal GameObject gameObjectValue;

		public GameObject gameObject { get { return gameObjectValue; } }
		public Transform transform { get { return gameObjectValue.transform; } }
		public Rigidbody rigidbody { get { return gameObjectValue.rigidbody; } }
		public Camera camera { get { return gameObjectValue.camera; } }
		public override string name { get { return gameObjectValue.name; } set { gameObjectValue.name = value; } }
		public string tag { get { return gameObjectValue.tag; } set { gameObjectValue.tag = value; } }

		public T GetComponent<T>() where T : class { return gameObjectValue.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		[NonSerialized] internal bool awoken, enabledSent, started;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) { Engine.AddTimer(this, methodName, time, -1f); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.AddTimer(this, methodName, time, repeatRate);
		}

		public void CancelInvoke() { Engine.CancelTimers(this, null); }

		public void CancelInvoke(string methodName) { Engine.CancelTimers(this, methodName); }

		/// <summary>
		/// This starts the routine even when the object is inactive, unlike Unity, which refuses to
		/// start a coroutine on an inactive GameObject and logs an error.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal bool done;
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
