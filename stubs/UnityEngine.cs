// A plain stand-in for the Unity engine, so that the scripts in src/ build and run here.
// It renders nothing: it keeps the scene's objects and their components, and Engine.Frame
// plays the engine's frame loop for the scripts. Only the members that src/ and example/ use.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static double now;

		public static void Reset() { scene.Clear(); now = 0; }

		static bool Due(double at) => now + 1e-4 >= at;

		static object Send(MonoBehaviour b, string message) =>
			b.GetType().GetMethod(message, System.Type.EmptyTypes)?.Invoke(b, null);

		// One frame of dt seconds with these keys pressed: Start and Main once, FixedUpdate,
		// Update, the coroutines whose wait is over, then the objects whose Destroy time is up.
		public static void Frame(float dt, params KeyCode[] pressed)
		{
			now += dt;
			keys = new HashSet<KeyCode>(pressed);
			var live = Object.FindObjectsOfType<MonoBehaviour>().Where(b => b.enabled).ToList();
			foreach (var b in live.Where(b => !b.started))
			{
				b.started = true;
				Send(b, "Start");
				b.routine = Send(b, "Main") as IEnumerator;
			}
			foreach (var message in new[] { "FixedUpdate", "Update" })
				foreach (var b in live.Where(b => b.enabled))
					Send(b, message);
			foreach (var b in live.Where(b => b.routine != null && Due(b.wake)))
				b.wake = !b.routine.MoveNext() ? double.MaxValue
					: now + ((b.routine.Current as WaitForSeconds)?.seconds ?? 0);
			scene.RemoveAll(g => Due(g.destroyAt));
		}
	}

	public class Object
	{
		public string name;
		internal double destroyAt = double.MaxValue;

		/// <summary>
		/// Only whole GameObjects ever leave the scene here, so a Component passed in stays; Unity
		/// removes a destroyed component.
		/// </summary>
		public static void Destroy(Object obj, float t) { obj.destroyAt = Engine.now + t; }

		// The original stands for a prefab: its copy is put into the scene active.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component
		{
			var from = original.gameObject;
			var copy = new GameObject(from.name);
			copy.components = from.components.ConvertAll(c => c.CopyTo(copy));
			copy.transform = (Transform)copy.components[0];
			copy.transform.position = position;
			return (T)copy.components[from.components.IndexOf(original)];
		}

		public static T[] FindObjectsOfType<T>() where T : Component =>
			Engine.scene.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().ToArray();
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public Component GetComponent(System.Type type) => gameObject.components.Find(type.IsInstanceOfType);

		internal Component CopyTo(GameObject owner)
		{
			var c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal IEnumerator routine;
		internal double wake;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public void Translate(Vector3 translation) { position = position + translation; }
	}

	public class Light : Behaviour { public float intensity = 1; }
	public class Animation : Behaviour
	{
		public bool isPlaying;
		/// <summary>
		/// Always returns true here; Unity's Play returns false when there is no clip to play.
		/// </summary>
		public bool Play() => isPlaying = true;
	}
	public class GUIText : Behaviour { public string text; }
	public class Renderer : Component { public Material material = new Material(); }
	public class SpriteRenderer : Renderer { public Sprite sprite; }
	public class Sprite : Object { }

	public class Material
	{
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

		public Vector2 mainTextureOffset
		{
			get => GetTextureOffset("_MainTex");
			set => SetTextureOffset("_MainTex", value);
		}
		public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
		public void SetTextureScale(string name, Vector2 value) { scales[name] = value; }
		public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);
		public Vector2 GetTextureScale(string name) => scales.GetValueOrDefault(name);
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public override string ToString() => $"({x}, {y})";
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 back => new Vector3(0, 0, -1);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		/// <summary>
		/// Prints the components unrounded, unlike Unity, which rounds them.
		/// </summary>
		public override string ToString() => $"({x}, {y}, {z})";
	}

	public struct Quaternion { public static Quaternion identity => default; }

	public enum KeyCode { Z, X, C, UpArrow }

	public static class Time { public static float time => (float)Engine.now; }

	public static class Input { public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key); }

	public static class Random
	{
		static System.Random random = new System.Random();
		/// <summary>
		/// max is never returned here, while Unity's float Range can return it.
		/// </summary>
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
