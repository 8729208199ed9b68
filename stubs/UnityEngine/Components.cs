// Stands in for Unity's UnityEngine built-in components (Animator, Camera, Light, AudioSource, Rigidbody, a sphere Collider, Collision) and RequireComponent.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		[NonSerialized] readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public float speed = 1;

		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
	}

	public class Camera : Behaviour
	{
		// The first enabled Camera on an active object tagged "MainCamera".
		public static Camera main =>
			Engine.Scene().Where(g => g.activeInHierarchy && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
	}

	public class Light : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity;

		// ForceMode.Force over one 0.02 s physics step.
		public void AddForce(Vector3 force) => velocity = velocity + force / mass * 0.02f;
	}

	// A sphere of radius around its object.
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public struct ContactPoint
	{
		public Vector3 point, normal;
	}

	public class Collision
	{
		public Collider collider { get; }
		public ContactPoint[] contacts { get; }

		internal Collision(Collider other, Vector3 point, Vector3 normal)
		{
			collider = other;
			contacts = new[] { new ContactPoint { point = point, normal = normal } };
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type requiredComponent) => type = requiredComponent;
	}
}
