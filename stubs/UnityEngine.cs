// Stand-in for the Unity engine (UnityEngine with its UI, SceneManagement and EventSystems parts):
// only the members that the game's scripts call, with Unity's semantics for them, and Engine, the
// small driver that the start and the tests call in place of the Unity player. Unity is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static readonly SortedDictionary<string, int> Prefs = new SortedDictionary<string, int>();
		public static string SceneName = "";
		internal static string pending;
		internal static bool building;
		internal static double time;
		internal static readonly List<(MonoBehaviour behaviour, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		internal static readonly List<Object> doomed = new List<Object>();
		static readonly HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

		public static void Reset()
		{
			foreach (var g in Objects) g.dead = true;
			Objects.Clear(); invokes.Clear(); doomed.Clear(); touching.Clear(); Prefs.Clear();
			pending = null; SceneName = ""; time = 0;
			Time.timeScale = 1; AudioListener.volume = 1;
			Advertisement.isInitialized = false; AdMobAndroid.ready = false;
			GoogleIAB.paid.Clear(); GoogleIABManager.Reset();
		}

		/// <summary>Destroys every object not kept by DontDestroyOnLoad and builds the named scene.</summary>
		public static void LoadScene(string name)
		{
			foreach (var g in Objects.Where(g => g.transform.parent == null && !g.keep).ToList()) Kill(g);
			SceneName = name;
			int first = Objects.Count;
			building = true;
			Scenes[name]();
			building = false;
			foreach (var g in Objects.Skip(first).ToList()) if (g.activeInHierarchy) Enable(g, true);
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 60); i++) Frame();
		}

		/// <summary>
		/// Each frame is 1/60 s of game time, and FixedUpdate and the physics step run once per
		/// frame with that step, unlike Unity, whose fixed step is separate from the frame rate.
		/// </summary>
		public static void Frame()
		{
			Time.deltaTime = Time.timeScale / 60f;
			foreach (var b in Live(false)) if (!b.started && Alive(b)) { b.started = true; Send(b, "Start"); }
			if (Time.deltaTime > 0)
			{
				Each("FixedUpdate");
				Physics(Time.deltaTime);
			}
			Each("Update");
			time += Time.deltaTime;
			for (var due = NextDue(); due.behaviour != null; due = NextDue())
			{
				invokes.Remove(due);
				Send(due.behaviour, due.method);
			}
			Each("LateUpdate");
			foreach (var o in doomed.ToList())
			{
				if (o is GameObject g) Kill(g);
				else if (o is Component c) { c.gameObject.components.Remove(c); Drop(c); }
			}
			doomed.Clear();
			if (pending != null)
			{
				string name = pending;
				pending = null;
				LoadScene(name);
			}
		}

		static (MonoBehaviour behaviour, string method, double due) NextDue()
		{
			return invokes.Where(i => i.due <= time).OrderBy(i => i.due).FirstOrDefault();
		}

		static bool Alive(Component c)
		{
			return !c.gameObject.dead && c.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> Live(bool onlyStarted)
		{
			return Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>())
				.Where(b => b.awoken && (b.started || !onlyStarted)).ToList();
		}

		static void Each(string message)
		{
			foreach (var b in Live(true)) if (Alive(b)) Send(b, message);
		}

		internal static void Send(MonoBehaviour b, string message, params object[] args)
		{
			var m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && m.GetParameters().Length == args.Length) m.Invoke(b, args);
		}

		/// <summary>Runs Awake once and then OnEnable on an object's scripts; onlyNew skips those already awake.</summary>
		internal static void Enable(GameObject g, bool onlyNew)
		{
			foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
			{
				if (!g.activeInHierarchy || g.dead) return;
				if (!b.awoken)
				{
					b.awoken = true;
					Send(b, "Awake");
				}
				else if (onlyNew) continue;
				Send(b, "OnEnable");
			}
		}

		static void Kill(GameObject g)
		{
			foreach (var o in g.Tree().ToList())
			{
				o.dead = true;
				Objects.Remove(o);
				o.components.ForEach(Drop);
			}
			g.transform.parent?.children.Remove(g.transform);
		}

		static void Drop(Component c)
		{
			invokes.RemoveAll(i => i.behaviour == c);
		}

		static void Physics(float dt)
		{
			foreach (var rb in Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody>()).Where(r => r != null))
			{
				rb.velocity += rb.force * (dt / rb.mass);
				rb.force = Vector3.zero;
				rb.transform.position += rb.velocity * dt;
			}
			var bodies = Objects.Where(g => g.activeInHierarchy && g.GetComponent<SphereCollider>() != null).ToList();
			for (int i = 0; i < bodies.Count; i++)
				for (int j = i + 1; j < bodies.Count; j++)
				{
					GameObject a = bodies[i], b = bodies[j];
					if (a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null) continue;
					bool touch = Vector3.Distance(a.transform.position, b.transform.position)
						<= a.GetComponent<SphereCollider>().radius + b.GetComponent<SphereCollider>().radius;
					if (!touch) touching.Remove((a, b));
					else if (touching.Add((a, b)))
					{
						foreach (var s in a.components.OfType<MonoBehaviour>().ToList()) Send(s, "OnCollisionEnter", new Collision { gameObject = b });
						foreach (var s in b.components.OfType<MonoBehaviour>().ToList()) Send(s, "OnCollisionEnter", new Collision { gameObject = a });
					}
				}
		}
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// Nothing sends OnDisable or OnDestroy when the object is removed at the frame's end,
		/// unlike Unity.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Engine.doomed.Add(obj);
		}

		/// <summary>
		/// This stub accepts only a GameObject, and a component throws InvalidCastException; Unity
		/// also accepts a component and keeps its whole object.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).keep = true;
		}

		public static T FindObjectOfType<T>() where T : Component
		{
			return Engine.Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		internal bool keep, dead;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.Objects.Add(this);
		}

		public GameObject gameObject => this;

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		internal IEnumerable<GameObject> Tree()
		{
			return new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));
		}

		/// <summary>
		/// Deactivating sends no OnDisable here, unlike Unity.
		/// </summary>
		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			var before = Tree().Where(g => g.activeInHierarchy).ToList();
			activeSelf = value;
			if (Engine.building) return;
			foreach (var g in Tree().ToList()) if (g.activeInHierarchy && !before.Contains(g)) Engine.Enable(g, false);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			if (!Engine.building && activeInHierarchy) Engine.Enable(this, true);
			return c;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public static GameObject Find(string name)
		{
			return Engine.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindWithTag(string tag)
		{
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			return Engine.Objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		/// <summary>
		/// World position is only the sum of local positions up the parents, ignoring their
		/// rotation and scale, which Unity applies; rotation is likewise not combined with a
		/// parent's.
		/// </summary>
		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.magnitude > 0) rotation = Quaternion.LookRotation(d);
		}

		public void Translate(Vector3 translation)
		{
			position += rotation * translation;
		}

		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
		{
			rotation = relativeTo == Space.Self ? rotation * Quaternion.Euler(eulers) : Quaternion.Euler(eulers) * rotation;
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToList().GetEnumerator();
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add((this, methodName, Engine.time + time));
		}

		public void CancelInvoke()
		{
			Engine.invokes.RemoveAll(i => i.behaviour == this);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x; this.y = y; this.z = z; this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			double half = angle * Math.PI / 360;
			Vector3 v = axis * (float)(Math.Sin(half) / axis.magnitude);
			return new Quaternion(v.x, v.y, v.z, (float)Math.Cos(half));
		}

		/// <summary>Unity's order: around z, then x, then y.</summary>
		public static Quaternion Euler(Vector3 euler)
		{
			return AngleAxis(euler.y, Vector3.up) * AngleAxis(euler.x, Vector3.right) * AngleAxis(euler.z, Vector3.forward);
		}

		public static Quaternion LookRotation(Vector3 forward)
		{
			double yaw = Math.Atan2(forward.x, forward.z), pitch = -Math.Atan2(forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z));
			return Euler(new Vector3((float)(pitch * 180 / Math.PI), (float)(yaw * 180 / Math.PI), 0));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2}, {w:F2})";
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Mathf
	{
		public static float Floor(float f) => (float)Math.Floor(f);
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			// Prints the address instead of opening it.
			Console.WriteLine("OpenURL " + url);
		}

		public static void LoadLevel(string name)
		{
			SceneManagement.SceneManager.LoadScene(name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	/// <summary>
	/// Only ints, kept in memory and cleared by Engine.Reset, whereas Unity's PlayerPrefs persist
	/// between runs.
	/// </summary>
	public static class PlayerPrefs
	{
		public static int GetInt(string key) => Engine.Prefs.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) => Engine.Prefs[key] = value;
		public static bool HasKey(string key) => Engine.Prefs.ContainsKey(key);
	}

	public static class Resources
	{
		/// <summary>A Texture2D named after the shipped file Resources/path.png, or null.</summary>
		public static Object Load(string path)
		{
			return File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture2D { name = path } : null;
		}
	}

	public class Texture2D : Object { }

	public class Animation : Behaviour
	{
		public string clip;

		/// <summary>
		/// Play always returns true, and the clip counts as playing until the next Play; Unity
		/// returns false for an unknown clip and stops a clip when it ends.
		/// </summary>
		public bool Play(string animation)
		{
			clip = animation;
			return true;
		}

		public bool IsPlaying(string name) => clip == name;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Stop, unlike Unity, where it turns false when the clip ends.
		/// </summary>
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public enum ForceMode { Force }

	/// <summary>
	/// Bodies get no gravity, drag or collision response: Engine only adds up force and velocity
	/// and sends OnCollisionEnter, while Unity applies gravity by default and pushes bodies apart.
	/// </summary>
	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity;
		internal Vector3 force;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			this.force += force;
		}
	}

	public class SphereCollider : Component
	{
		public float radius = 0.5f;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			Engine.pending = sceneName;
		}

		public static Scene GetActiveScene() => new Scene { name = Engine.SceneName };
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class RawImage : Behaviour
	{
		public Texture2D texture;
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour { }

	public class StandaloneInputModule : Behaviour { }
}
