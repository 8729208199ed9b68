// Stands in for Unity's player loop (Engine, the host's calls) and its static services: Time, PlayerPrefs, Input, Debug, Application, SceneManager.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour who, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		internal static readonly List<(MonoBehaviour who, IEnumerator routine, int frame)> routines = new List<(MonoBehaviour, IEnumerator, int)>();
		internal static readonly List<Object> doomed = new List<Object>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static double now, unscaledNow, levelStart;
		internal static int frame;
		internal static string activeScene = "", nextScene;

		// A GameObject outside the scene, for Instantiate: its components get no messages.
		public static GameObject Prefab(string name) => new GameObject(name) { prefab = true };

		public static void Reset()
		{
			objects.Clear();
			invokes.Clear();
			routines.Clear();
			doomed.Clear();
			touching.Clear();
			now = unscaledNow = levelStart = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			PlayerPrefs.DeleteAll();
			Input.acceleration = Vector3.zero;
			activeScene = "";
			nextScene = null;
		}

		// Frames of dt until that much unscaled time has passed.
		public static void Run(float seconds, float dt)
		{
			double end = unscaledNow + (double)(decimal)seconds - 1e-9;
			while (unscaledNow < end)
				Step(dt);
		}

		public static void Step(float dt)
		{
			// Through decimal, so 0.02f counts as 0.02 and whole seconds add up exactly.
			double d = (double)(decimal)dt;
			frame++;
			unscaledNow += d;
			Time.deltaTime = dt * Time.timeScale;
			now += d * Time.timeScale;

			var all = Scene().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Behaviour>()).ToList();
			foreach (var b in all)
				if (!b.started && Running(b))
				{
					b.started = true;
					Send(b, "Start");
				}
			foreach (var b in all)
				if (b.started && Running(b))
					Send(b, "Update");

			// Invokes made during this pass wait for the next frame.
			var due = invokes.Where(i => i.due <= now).OrderBy(i => i.due).ToList();
			invokes.RemoveAll(i => i.due <= now);
			foreach (var i in due)
				if (!i.who.gameObject.destroyed)
				{
					if (Find(i.who.GetType(), i.method, 0) == null)
						Debug.Log("Trying to Invoke method: " + i.who.GetType().Name + "." + i.method + " couldn't be called.");
					Send(i.who, i.method);
				}

			var resumed = routines.Where(r => r.frame < frame).ToList();
			routines.RemoveAll(r => r.frame < frame);
			// Whatever a routine yields, it resumes on the next frame, unlike Unity, which holds
			// it on a WaitForSeconds until that time has passed.
			foreach (var r in resumed)
				if (!r.who.gameObject.destroyed && r.routine.MoveNext())
					routines.Add((r.who, r.routine, frame));

			Physics();

			foreach (Object o in doomed.ToList())
				if (o is GameObject g)
					Kill(g);
				else
					((Component)o).gameObject.components.Remove((Component)o);
			doomed.Clear();

			if (nextScene != null)
			{
				foreach (GameObject g in Scene().Where(g => g.transform.parent == null && !g.keep).ToList())
					Kill(g);
				activeScene = nextScene;
				nextScene = null;
				levelStart = now;
			}
		}

		// Spheres that start to overlap: OnTriggerEnter if either is a trigger, else OnCollisionEnter.
		static void Physics()
		{
			var colliders = Scene().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).ToList();
			var overlapping = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					Vector3 pa = a.transform.position, pb = b.transform.position;
					if (a.gameObject == b.gameObject || (pa - pb).magnitude >= a.radius + b.radius)
						continue;
					overlapping.Add((a, b));
					if (touching.Contains((a, b)))
						continue;
					// Messages go out here without any Rigidbody on either object, unlike Unity,
					// which sends trigger and collision messages only when at least one of the
					// pair has a Rigidbody.
					if (a.isTrigger || b.isTrigger)
					{
						SendAll(a.gameObject, "OnTriggerEnter", b);
						SendAll(b.gameObject, "OnTriggerEnter", a);
					}
					else
					{
						Vector3 point = (pa + pb) / 2;
						SendAll(a.gameObject, "OnCollisionEnter", new Collision(b, point, (pa - pb).normalized));
						SendAll(b.gameObject, "OnCollisionEnter", new Collision(a, point, (pb - pa).normalized));
					}
				}
			// Pairs that stop overlapping are simply left out of touching; no OnTriggerExit or
			// OnCollisionExit is sent, unlike Unity.
			touching = overlapping;
		}

		static bool Running(Behaviour b) => b.enabled && b.gameObject.activeInHierarchy && b.gameObject.inScene;

		static void SendAll(GameObject g, string method, object arg)
		{
			foreach (var b in g.components.OfType<Behaviour>().ToList())
				Send(b, method, arg);
		}

		/// <summary>
		/// Destroyed behaviours get neither OnDisable nor OnDestroy in this stub, unlike Unity,
		/// which calls both.
		/// </summary>
		static void Kill(GameObject g)
		{
			g.destroyed = true;
			objects.Remove(g);
			foreach (Transform child in g.transform.children.ToList())
				Kill(child.gameObject);
			g.transform.parent?.children.Remove(g.transform);
			invokes.RemoveAll(i => i.who.gameObject == g);
			routines.RemoveAll(r => r.who.gameObject == g);
		}

		internal static IEnumerable<GameObject> Scene() => objects.Where(g => g.inScene).ToList();

		// Awake once, then OnEnable, for the behaviours of an active object and its active children.
		internal static void Wake(GameObject g)
		{
			if (!g.inScene || !g.activeInHierarchy)
				return;
			foreach (var b in g.components.OfType<Behaviour>().ToList())
				Wake(b);
			foreach (Transform child in g.transform.children.ToList())
				Wake(child.gameObject);
		}

		// OnDisable for the awake, enabled behaviours of an active object and its active children.
		internal static void Sleep(GameObject g)
		{
			if (!g.inScene || !g.activeInHierarchy)
				return;
			foreach (var b in g.components.OfType<Behaviour>().Where(b => b.awake && b.enabled).ToList())
				Send(b, "OnDisable");
			foreach (Transform child in g.transform.children.ToList())
				Sleep(child.gameObject);
		}

		internal static void Wake(Behaviour b)
		{
			if (!b.awake)
			{
				b.awake = true;
				Send(b, "Awake");
			}
			if (b.enabled)
				Send(b, "OnEnable");
		}

		// A script's method by name, at any access level.
		internal static MethodInfo Find(Type type, string name, int arguments)
		{
			if (methods.TryGetValue((type, name, arguments), out MethodInfo found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == arguments);
			return methods[(type, name, arguments)] = found;
		}

		// As in Unity, an exception in a script is logged and the frame goes on.
		internal static void Send(Object target, string method, params object[] arguments)
		{
			try
			{
				Find(target.GetType(), method, arguments.Length)?.Invoke(target, arguments);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}

		internal static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			foreach (Component c in source.components.Where(c => !(c is Transform)))
			{
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.gameObject = copy;
				copy.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in source.transform.children)
				Clone(child.gameObject, copy.transform, map);
			return copy;
		}

		// Copies every component's fields, pointing references into the original at the copies.
		internal static void Remap(Dictionary<Object, Object> map)
		{
			object Point(object value)
			{
				if (value is Object o && map.TryGetValue(o, out Object m))
					return m;
				if (value is Object[] list)
				{
					var copy = (Object[])list.Clone();
					for (int i = 0; i < copy.Length; i++)
						copy[i] = (Object)Point(copy[i]);
					return copy;
				}
				return value;
			}

			foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)).ToList())
			{
				if (pair.Key is Behaviour b)
					((Behaviour)pair.Value).enabled = b.enabled;
				// Private fields are copied too unless marked NonSerialized, unlike Unity's
				// Instantiate, which copies only serialized fields (public ones or those with
				// SerializeField).
				for (Type t = pair.Key.GetType(); t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsDefined(typeof(NonSerializedAttribute)))
							f.SetValue(pair.Value, Point(f.GetValue(pair.Key)));
			}
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
		public static float time => (float)Engine.now;
		public static float timeSinceLevelLoad => (float)(Engine.now - Engine.levelStart);
		public static float unscaledTime => (float)Engine.unscaledNow;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory and Engine.Reset clears them, unlike Unity, which saves them
		/// on the device between runs.
		/// </summary>
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
		public static void SetString(string key, string value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	public static class Input
	{
		public static Vector3 acceleration { get; set; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		// Loads at the end of the frame.
		public static void LoadLevel(string name) => Engine.nextScene = name;
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		// Loads at the end of the frame.
		public static void LoadScene(string sceneName) => Engine.nextScene = sceneName;
		public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
	}
}
