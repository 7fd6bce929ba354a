// Stand-in for the Unity engine: the members src/ and example/ use, printing what it would play or do.
using System.Collections;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		/// <summary>
		/// Copies only the name, unlike Unity, which clones the object.
		/// </summary>
		public static GameObject Instantiate(GameObject original) { Console.WriteLine("instantiate " + original.name); return new GameObject(original.name); }
	}
	public class GameObject : Object {
		public Transform transform = new();
		public List<Component> components = new();
		public GameObject(string name) { this.name = name; }
		public T AddComponent<T>() where T : Component, new() { components.Add(new T { gameObject = this }); return (T)components.Last(); }
	}
	public class Component : Object {
		public GameObject gameObject;
		/// <summary>
		/// Throws when no component of that type is attached, unlike Unity, which returns null.
		/// </summary>
		public T GetComponent<T>() => gameObject.components.OfType<T>().First();
	}
	public class MonoBehaviour : Component {
		// Runs a routine through its real-time waits.
		public async void StartCoroutine(IEnumerator routine) { while (routine.MoveNext() && routine.Current is WaitForSecondsRealtime wait) await Task.Delay((int)(wait.seconds * 1000)); }
		// Calls a private Start, Update or FixedUpdate.
		public void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
	}
	public class Transform { public Vector3 localScale; public Vector2 position; }
	public class Rigidbody2D : Component { public Vector2 velocity; }
	public class AudioClip : Object { }
	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip, float volume) => Console.WriteLine("play " + clip.name + " " + volume);
	}
	public class Camera { public static Camera main = new(); public float aspect; }
	public static class Time { public static float timeScale = 1; }
	public static class Cursor { public static bool visible; }
	public static class Application {
		// For the host to act on.
		public static string level;
		public static bool quit;
		public static void LoadLevel(string name) { Console.WriteLine("load " + name); level = name; }
		public static void Quit() { Console.WriteLine("quit"); quit = true; }
	}
	public enum KeyCode { Escape }
	public static class Input {
		// Set by the host for a frame.
		public static HashSet<string> keys = new();
		public static Dictionary<string, float> axes = new();
		public static bool GetKeyDown(string name) => keys.Contains(name);
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key.ToString().ToLower());
		public static float GetAxisRaw(string axis) => axes.GetValueOrDefault(axis);
	}
	public record struct Vector2(float x, float y) {
		public static Vector2 operator *(Vector2 v, float d) => new(v.x * d, v.y * d);
	}
	public record struct Vector3(float x, float y, float z);
	public record WaitForSecondsRealtime(float seconds);
}

namespace UnityEngine.UI {
	public class Text { public string text; }
}
