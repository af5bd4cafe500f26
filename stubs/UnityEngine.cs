// A plain stand-in for the Unity engine, not Unity itself: only the members that the scripts in src/ call, and
// Engine, which does what Unity does unasked (the frame, triggers, coroutines, level loads). Colliders are
// axis-aligned boxes, nothing integrates a Rigidbody, and nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		string ad;
		public virtual string name { get { return ad; } set { ad = value; } }

		// A scene object with copies of the original's components and their field values.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject kaynak = original as GameObject ?? ((Component)(Object)original).gameObject;
			GameObject kopya = new GameObject(kaynak.name) { tag = kaynak.tag };
			kopya.components.Clear();
			foreach (Component c in kaynak.components) {
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = kopya;
				kopya.components.Add(k);
			}
			kopya.SetActive(kaynak.activeSelf);
			kopya.transform.position = position;
			kopya.transform.rotation = rotation;
			return (T)(original is GameObject ? kopya : (Object)kopya.components[kaynak.components.IndexOf((Component)(Object)original)]);
		}
		public static void Destroy(Object obj) {
			if (obj != null) Engine.silinecek.Add(obj);
		}
		public static T FindObjectOfType<T>() where T : Object {
			return Engine.Objects.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.Objects.Add(this);
		}
		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public void SetActive(bool value) {
			activeSelf = value;
		}
		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}
		public static GameObject Find(string name) {
			return Engine.Objects.FirstOrDefault(g => g.activeSelf && g.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine(IEnumerator routine) {
			Engine.Devam(new Engine.Rutin { sahip = this, adimlar = routine });
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler(0, 0, 0);

		public Vector3 TransformDirection(float x, float y, float z) {
			return rotation * new Vector3(x, y, z);
		}
		public void LookAt(Vector3 worldPosition) {
			Vector3 yon = worldPosition - position;
			float yatay = MathF.Sqrt(yon.x * yon.x + yon.z * yon.z);
			rotation = Quaternion.Euler(-MathF.Atan2(yon.y, yatay) * 180 / MathF.PI, MathF.Atan2(yon.x, yon.z) * 180 / MathF.PI, 0);
		}
		public void Rotate(Vector3 eulers, Space relativeTo) {
			Quaternion donus = Quaternion.Euler(eulers.x, eulers.y, eulers.z);
			rotation = relativeTo == Space.World ? donus * rotation : rotation * donus;
		}
	}

	public enum Space { World, Self }

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public float magnitude { get { return MathF.Sqrt(x * x + y * y + z * z); } }
		internal float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 fark = target - current;
			float uzaklik = fark.magnitude;
			return uzaklik <= maxDistanceDelta ? target : current + fark * (maxDistanceDelta / uzaklik);
		}
		public override string ToString() {
			return "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " + z.ToString("0.00") + ")";
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) {
			this.x = x; this.y = y;
		}
		public static Vector2 zero { get { return new Vector2(0, 0); } }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) {
			this.x = x; this.y = y; this.z = z; this.w = w;
		}
		// Unity's order: about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z) {
			return Eksen(0, 1, 0, y) * Eksen(1, 0, 0, x) * Eksen(0, 0, 1, z);
		}
		static Quaternion Eksen(float ex, float ey, float ez, float derece) {
			float s = MathF.Sin(derece * MathF.PI / 360);
			return new Quaternion(ex * s, ey * s, ez * s, MathF.Cos(derece * MathF.PI / 360));
		}
		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Quaternion p = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(p.x, p.y, p.z);
		}
	}

	public struct Color {
		public float r, g, b, a;
		public static Color red { get { return new Color { r = 1, a = 1 }; } }
	}

	public static class Mathf {
		public static float Abs(float f) {
			return Math.Abs(f);
		}
	}

	public static class Random {
		static readonly System.Random kaynak = new System.Random();
		public static int Range(int min, int max) {
			return kaynak.Next(min, max);
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { Escape = 27 }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	// What the host gave for the current frame.
	public static class Input {
		public static Touch[] touches { get { return Engine.touches; } }
		public static bool GetKeyDown(KeyCode key) {
			return Engine.keys.Contains(key);
		}
	}

	public static class Screen {
		/// <summary>
		/// Always 1920 in this stub, whatever the device; Unity gives the current screen's height
		/// in pixels.
		/// </summary>
		public static int height { get { return 1920; } }
	}

	public static class Time {
		/// <summary>
		/// Fixed at 0.02 seconds a frame here; Unity's value is the measured time since the last
		/// frame, so it varies.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
		/// <summary>
		/// An empty body: Unity draws this line in the Scene view, but here nothing happens.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) {
		}
	}

	public static class Application {
		public static void LoadLevel(string name) {
			Engine.yuklenecek = name;
		}
		public static void Quit() {
			// Only sets a flag that the host loop reads, while Unity's Quit closes the player.
			Engine.QuitAsked = true;
		}
	}

	// In memory for the life of the process; an unset key reads 0.
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> kayit = new Dictionary<string, object>();
		public static int GetInt(string key) {
			return kayit.TryGetValue(key, out object v) && v is int i ? i : 0;
		}
		public static void SetInt(string key, int value) {
			kayit[key] = value;
		}
		public static float GetFloat(string key) {
			return kayit.TryGetValue(key, out object v) && v is float f ? f : 0;
		}
		public static void SetFloat(string key, float value) {
			kayit[key] = value;
		}
	}

	public class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}

	public class Camera : Behaviour {
	}

	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		/// <summary>
		/// Writes the source's name to the console; Unity would sound the clip.
		/// </summary>
		public void Play() {
			Console.WriteLine(name + " plays");
		}
	}

	// The controller map stands for Unity's controller asset: it names the state that (parameter, value) leads to.
	public class Animator : Behaviour {
		public Dictionary<(string, int), string> controller = new Dictionary<(string, int), string>();
		public string state;
		public void SetInteger(string name, int value) {
			// The state changes at once, and only through the controller map. Unity's Animator
			// moves through its controller's transitions during its own updates.
			if (controller.TryGetValue((name, value), out string yeni)) state = yeni;
		}
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) {
			return new AnimatorStateInfo { ad = state };
		}
	}

	public struct AnimatorStateInfo {
		internal string ad;
		public bool IsName(string name) {
			return name == ad;
		}
	}

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component {
		// Nothing integrates the force.
		public void AddForce(Vector3 force, ForceMode mode) {
		}
	}

	// A box: centre and size, rotation ignored.
	public class Collider : Component {
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;

		internal float Alt(int i) { return transform.position[i] + center[i] - size[i] / 2; }
		internal float Ust(int i) { return transform.position[i] + center[i] + size[i] / 2; }
		internal bool Degiyor(Collider o) {
			return Enumerable.Range(0, 3).All(i => Alt(i) < o.Ust(i) && o.Alt(i) < Ust(i));
		}
	}

	public struct RaycastHit {
		public float distance;
		public Collider collider;
	}

	public static class Physics {
		// The nearest active collider within maxDistance, triggers included, but not one that holds the origin.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit { distance = maxDistance };
			Vector3 yon = direction * (1 / direction.magnitude);
			foreach (Collider c in Engine.Colliders()) {
				if (Enumerable.Range(0, 3).All(i => c.Alt(i) <= origin[i] && origin[i] <= c.Ust(i))) continue;
				float giris = 0, cikis = float.MaxValue;
				for (int i = 0; i < 3; i++) {
					if (yon[i] == 0) {
						if (origin[i] < c.Alt(i) || origin[i] > c.Ust(i)) giris = float.MaxValue;
						continue;
					}
					float t1 = (c.Alt(i) - origin[i]) / yon[i], t2 = (c.Ust(i) - origin[i]) / yon[i];
					giris = Math.Max(giris, Math.Min(t1, t2));
					cikis = Math.Min(cikis, Math.Max(t1, t2));
				}
				if (giris <= cikis && giris <= hitInfo.distance) hitInfo = new RaycastHit { distance = giris, collider = c };
			}
			return hitInfo.collider != null;
		}
	}

	public class SkinnedMeshRenderer : Component {
		public Material material = new Material();
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	// A blank placeholder for the art.
	public class Texture : Object {
		public Texture(string name) {
			this.name = name;
		}
	}

	// What Unity does unasked. A frame: Start once on each behaviour before it is first called, one fixed step
	// (FixedUpdate), the trigger check, Update, coroutines, then what Destroy and Application.LoadLevel asked for.
	public static class Engine {
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static string Scene;
		public static bool QuitAsked;

		internal static Touch[] touches = new Touch[0];
		internal static KeyCode[] keys = new KeyCode[0];
		internal static string yuklenecek;
		internal static readonly List<Object> silinecek = new List<Object>();
		static readonly HashSet<MonoBehaviour> baslayan = new HashSet<MonoBehaviour>();
		static HashSet<(Collider, Collider)> degenler = new HashSet<(Collider, Collider)>();
		static readonly List<Rutin> rutinler = new List<Rutin>();
		static int kare;
		static float zaman;

		internal class Rutin {
			public MonoBehaviour sahip;
			public IEnumerator adimlar;
			public int kare;
			public float zaman;
		}

		// Empties the scene and builds the one registered under that name.
		public static void Load(string name) {
			Objects.Clear();
			baslayan.Clear();
			degenler.Clear();
			rutinler.Clear();
			silinecek.Clear();
			Scene = name;
			Scenes[name]();
		}

		public static void Frame(Touch[] touches = null, params KeyCode[] keys) {
			Engine.touches = touches ?? new Touch[0];
			Engine.keys = keys;
			Hepsine(Davranislar(), "FixedUpdate");
			Tetikler();
			Hepsine(Davranislar(), "Update");
			foreach (Rutin r in rutinler.ToArray()) {
				if (!r.sahip.gameObject.activeSelf) rutinler.Remove(r);
				else if (kare > r.kare && zaman >= r.zaman) {
					rutinler.Remove(r);
					Devam(r);
				}
			}
			foreach (Object o in silinecek) {
				if (o is GameObject g) Objects.Remove(g);
				else ((Component)o).gameObject.components.Remove((Component)o);
			}
			silinecek.Clear();
			kare++;
			zaman += Time.deltaTime;
			if (yuklenecek != null) {
				string ad = yuklenecek;
				yuklenecek = null;
				Load(ad);
			}
		}

		// Runs a coroutine to its next yield: null waits a frame, WaitForSeconds that much game time.
		internal static void Devam(Rutin r) {
			if (!r.adimlar.MoveNext()) return;
			r.kare = kare;
			r.zaman = r.adimlar.Current is WaitForSeconds w ? zaman + w.seconds : 0;
			rutinler.Add(r);
		}

		internal static Collider[] Colliders() {
			return Objects.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<Collider>().ToArray();
		}

		static IEnumerable<MonoBehaviour> Davranislar() {
			return Objects.ToArray().SelectMany(g => g.components.ToArray()).OfType<MonoBehaviour>();
		}

		// Found by name, private ones too; inactive objects and disabled behaviours get no calls.
		static void Hepsine(IEnumerable<MonoBehaviour> davranislar, string ad, params object[] args) {
			foreach (MonoBehaviour m in davranislar) {
				if (!m.enabled || !m.gameObject.activeSelf) continue;
				// Start is the only extra call here: Awake and OnEnable are never invoked, whereas
				// Unity calls both before Start.
				if (baslayan.Add(m)) Cagir(m, "Start");
				Cagir(m, ad, args);
			}
		}

		static void Cagir(MonoBehaviour m, string ad, params object[] args) {
			MethodInfo metot = m.GetType().GetMethod(ad, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (metot != null) metot.Invoke(m, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		// A collider of an object with a Rigidbody that starts to overlap a trigger calls OnTriggerEnter(trigger)
		// on that object's behaviours.
		static void Tetikler() {
			// Only the behaviours on the Rigidbody's object get OnTriggerEnter, and OnTriggerStay
			// and OnTriggerExit never come. Unity sends the enter message to both objects and
			// raises the other two as well.
			HashSet<(Collider, Collider)> simdi = new HashSet<(Collider, Collider)>();
			Collider[] kutular = Colliders();
			foreach (Collider govde in kutular.Where(c => c.GetComponent<Rigidbody>() != null))
				foreach (Collider tetik in kutular.Where(c => c.isTrigger && c.gameObject != govde.gameObject && govde.Degiyor(c)))
					if (simdi.Add((govde, tetik)) && !degenler.Contains((govde, tetik)))
						Hepsine(govde.gameObject.components.OfType<MonoBehaviour>().ToArray(), "OnTriggerEnter", tetik);
			degenler = simdi;
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}
}

namespace UnityEngine.EventSystems {
	public interface IEventSystemHandler {
	}
}

// The scripts import these and call nothing in them.
namespace UnityEngine.SceneManagement {
}

namespace UnityEngine.SocialPlatforms {
}
