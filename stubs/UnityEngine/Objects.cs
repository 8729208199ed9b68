// Stands in for Unity's UnityEngine object model (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform); Engine plays the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// Clones the whole hierarchy; fields that point into the original's hierarchy point at the clone's.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = Engine.Clone(original as GameObject ?? (original as Component).gameObject, null, map);
			Engine.Remap(map);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Wake(copy);
			return (T)map[original];
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj) => Engine.doomed.Add(obj);

		public static Object[] FindObjectsOfType(Type type) =>
			Engine.Scene().Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();

		/// <summary>
		/// This stub marks the root of the target's hierarchy, unlike Unity, which honours
		/// DontDestroyOnLoad only for root objects and warns for a child.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) => (target as GameObject ?? (target as Component).gameObject).root.keep = true;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool prefab, keep, destroyed;
		/// <summary>
		/// Any string is accepted as a tag here, unlike Unity, which throws when a tag is set that
		/// the project does not define.
		/// </summary>
		public string tag = "Untagged";

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public Transform transform { get; }
		public bool activeSelf { get; internal set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		// The top of this object's hierarchy.
		internal GameObject root => transform.parent == null ? this : transform.parent.gameObject.root;

		// Not destroyed and not part of a prefab.
		internal bool inScene => !destroyed && !root.prefab;

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			if (was && !value)
				Engine.Sleep(this);
			activeSelf = value;
			if (!was && activeInHierarchy)
				Engine.Wake(this);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(r.type.IsInstanceOfType))
					AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (c is Behaviour b && inScene && activeInHierarchy)
				Engine.Wake(b);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public static GameObject FindGameObjectWithTag(string tag) =>
			Engine.Scene().FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public string tag
		{
			get => gameObject.tag;
			set => gameObject.tag = value;
		}

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		// This object first, then its ancestors.
		public T GetComponentInParent<T>()
		{
			// Inactive objects are searched too here, unlike Unity, whose GetComponentInParent
			// without includeInactive skips inactive objects.
			for (Transform t = transform; t != null; t = t.parent)
			{
				T c = t.gameObject.GetComponent<T>();
				if (c != null)
					return c;
			}
			return default;
		}
	}

	public class Behaviour : Component
	{
		bool on = true;
		internal bool awake, started;

		public bool enabled
		{
			get => on;
			set
			{
				bool was = on;
				on = value;
				if (was != value && awake && gameObject.activeInHierarchy)
					Engine.Send(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		// Runs methodName after time seconds of scaled time.
		public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.now + time));

		// Drops this behaviour's pending Invokes of methodName.
		public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.who == this && i.method == methodName);

		// Runs to the first yield now; each `yield return null` resumes it next frame.
		public void StartCoroutine(string methodName)
		{
			var routine = (IEnumerator)Engine.Find(GetType(), methodName, 0).Invoke(this, null);
			if (routine.MoveNext())
				Engine.routines.Add((this, routine, Engine.frame));
		}

		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		Transform above;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;

		public Vector3 position
		{
			get => above == null ? localPosition : above.position + above.rotation * localPosition;
			set => localPosition = above == null ? value : Quaternion.Inverse(above.rotation) * (value - above.position);
		}

		public Quaternion rotation
		{
			get => above == null ? localRotation : above.rotation * localRotation;
			set => localRotation = above == null ? value : Quaternion.Inverse(above.rotation) * value;
		}

		public Vector3 eulerAngles => rotation.eulerAngles;

		// Keeps the world position and rotation.
		public Transform parent
		{
			get => above;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				above?.children.Remove(this);
				above = value;
				above?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		/// <summary>
		/// Only a direct child's name matches here, unlike Unity, whose Transform.Find also follows
		/// paths split by '/'.
		/// </summary>
		public Transform Find(string n) => children.FirstOrDefault(c => c.name == n);

		public void LookAt(Vector3 worldPosition)
		{
			if (worldPosition != position)
				rotation = Quaternion.LookRotation(worldPosition - position);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
	}
}
