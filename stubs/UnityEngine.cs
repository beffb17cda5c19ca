// Stand-in for the Unity engine: what src/ calls and a frame loop; it draws and plays nothing.
using static System.Reflection.BindingFlags;

namespace UnityEngine {
	public record struct Vector3(float x, float y, float z) {
		public static Vector3 zero;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(float f, Vector3 a) => new(f * a.x, f * a.y, f * a.z);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + t * (b + -1 * a);
		public override string ToString() => $"({x:0.#}, {y:0.#}, {z:0.#})";
	}
	public struct Quaternion { public static Quaternion identity; }
	public record struct Matrix4x4(Vector3 scale) {
		/// <summary>
		/// TRS keeps only the scale and drops position and rotation, unlike Unity, which builds the
		/// full transform matrix.
		/// </summary>
		public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale) => new(scale);
	}
	public record struct Rect(float x, float y, float width, float height);
	public class Transform { public Vector3 position, eulerAngles; public void Rotate(float x, float y, float z) => eulerAngles += new Vector3(x, y, z); }
	public class Object {
		/// <summary>
		/// Returns nothing in this stub, whereas Unity's Instantiate returns the new copy.
		/// </summary>
		public static void Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
			new GameObject(original.name, position, original.parts.Select(part => (Component)part.MemberwiseClone()).ToArray());
		/// <summary>
		/// Removal is immediate here; Unity delays the actual destruction until after the current
		/// frame's update loop.
		/// </summary>
		public static void Destroy(GameObject obj) => Engine.objects.Remove(obj);
	}
	public class GameObject : Object {
		public string name;
		public int layer;
		public Transform transform = new();
		public Component[] parts;
		public GameObject(string name, Vector3 position, params Component[] parts) {
			(this.name, this.parts, transform.position) = (name, parts, position);
			foreach (var part in parts) part.gameObject = this;
			Engine.objects.Add(this);
			Engine.Send(parts, "Start");
		}
		public Rigidbody rigidbody => parts.OfType<Rigidbody>().First();
	}
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public AudioSource audio => gameObject.parts.OfType<AudioSource>().First();
	}
	public class Collider : Component { public float radius; internal HashSet<Collider> touching = new(); }
	public class Rigidbody : Component { public Vector3 velocity; public void AddForce(Vector3 force) => velocity += Time.deltaTime * force; }
	public class AudioSource : Component { public void Play() => Console.WriteLine(gameObject.name + ": sound"); }
	public class MonoBehaviour : Component {
		public void Invoke(string method, float time) => InvokeRepeating(method, time, 0);
		public void InvokeRepeating(string method, float time, float rate) =>
			Engine.timers.Add((Engine.frame + (int)Math.Round(time / Time.deltaTime), () => {
				Engine.Send([this], method);
				if (rate > 0) InvokeRepeating(method, rate, rate);
			}));
	}
	public static class Time { public static float deltaTime = 0.02f; }
	public static class Screen { public static int width = 800, height = 600; }
	public static class Input {
		public static Vector3 mousePosition;
		public static bool released;
		/// <summary>
		/// The button argument is ignored, so any release counts, unlike Unity, which checks the
		/// given button.
		/// </summary>
		public static bool GetMouseButtonUp(int button) => released;
	}
	public static class GUI {
		public static Matrix4x4 matrix;
		public static List<string> shown = new();
		public static void Label(Rect position, string text) => shown.Add(text);
		public static bool Button(Rect r, string text) {
			shown.Add($"[{text}]");
			float x = Input.mousePosition.x / matrix.scale.x - r.x, y = (Screen.height - Input.mousePosition.y) / matrix.scale.y - r.y;
			return Input.released && x >= 0 && x <= r.width && y >= 0 && y <= r.height;
		}
	}
	public static class Application {
		public static int loadedLevel;
		public static void Quit() => Engine.quit = true;
		public static void LoadLevel(int index) { Engine.objects.Clear(); Engine.timers.Clear(); Engine.level(loadedLevel = index); }
	}
	public static class Engine {
		public static Action<int> level;
		public static List<GameObject> objects = new();
		public static List<(int due, Action action)> timers = new();
		public static int frame;
		public static bool quit;
		static List<Component> parts => objects.SelectMany(o => o.parts).ToList();
		internal static void Send(IEnumerable<Component> to, string method, params object[] args) {
			foreach (var part in to.OfType<MonoBehaviour>())
				part.GetType().GetMethod(method, Instance | Public | NonPublic)?.Invoke(part, args);
		}
		public static void Frame() {
			Send(parts, "FixedUpdate");
			foreach (var body in parts.OfType<Rigidbody>()) body.transform.position += Time.deltaTime * body.velocity;
			var colliders = parts.OfType<Collider>();
			foreach (var a in colliders)
				foreach (var b in colliders) {
					var d = a.transform.position + -1 * b.transform.position;
					if (d.x * d.x + d.y * d.y + d.z * d.z >= (a.radius + b.radius) * (a.radius + b.radius)) a.touching.Remove(b);
					else if (a != b && a.touching.Add(b)) Send(a.gameObject.parts, "OnTriggerEnter", b);
				}
			Send(parts, "Update");
			timers.Where(t => t.due <= frame).ToList().ForEach(t => { timers.Remove(t); t.action(); });
			GUI.shown.Clear();
			Send(parts, "OnGUI");
			Input.released = false;
			frame++;
		}
	}
}
