// Stand-ins for Unity's built-in components: Camera, AudioSource (no sound), TextMesh, the box
// collider that reports trigger contacts, and Rigidbody, moved by Engine's physics step.
using System;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		/// <summary>
		/// Fixed at 16:9 in this stub; Unity's camera takes its aspect from the screen or target
		/// size unless a script sets it.
		/// </summary>
		public float aspect = 16f / 9f;
	}

	public sealed class AudioSource : Behaviour
	{
		[NonSerialized] bool playing;

		public bool isPlaying { get { return playing; } }

		public void Play() { playing = true; }

		public void Stop() { playing = false; }

		public void Pause() { playing = false; }
	}

	public sealed class TextMesh : Component
	{
		public string text = "";
	}

	public class Collider : Component { }

	public sealed class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1f, 1f, 1f);
		public Vector3 center;
	}

	public enum ForceMode { Acceleration, VelocityChange }

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
		FreezePosition = 14,
		FreezeRotation = 112,
		FreezeAll = 126
	}

	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
		public bool isKinematic;
		public bool useGravity = true;

		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (isKinematic) return;
			velocity += mode == ForceMode.VelocityChange ? force : force * Time.fixedDeltaTime;
		}

		internal void Step(float dt)
		{
			if (isKinematic) return;
			if (useGravity) velocity += Physics.gravity * dt;
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0f;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0f;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0f;
			transform.position = transform.position + velocity * dt;
		}
	}
}
