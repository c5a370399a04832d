// Stand-in for the Unity engine: the host's frame, the build list of scenes and the messages it sends.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	internal static class Engine {
		internal static List<GameObject> objects = new List<GameObject>();
		internal static (string name, Action build)[] scenes;
		internal static bool building, quit;
		internal static int pending = -1;
		static List<(BoxCollider2D, BoxCollider2D)> touching = new List<(BoxCollider2D, BoxCollider2D)>();
		static List<BoxCollider2D> hovered = new List<BoxCollider2D>(), pressed = new List<BoxCollider2D>();

		// Starts the game anew at scene 0 of the build list.
		internal static void Start((string, Action)[] buildList) {
			objects.ToList().ForEach(Object.Destroy);
			scenes = buildList;
			quit = false;
			Time.time = 0;
			Input.mousePosition = new Vector3();
			touching.Clear();
			hovered.Clear();
			pressed.Clear();
			Load(0);
		}

		internal static List<GameObject> Live() {
			return objects.Where(go => go.active).ToList();
		}

		// One frame in Unity's order: bodies, boxes, mouse, Start, Update, then a pending scene load.
		internal static void Frame() {
			Time.time += Time.deltaTime;
			foreach(GameObject go in Live()) {
				Rigidbody2D body = go.GetComponent<Rigidbody2D>();
				// Bodies here move only by their velocity, with no gravity and no push-back on
				// contact. Unity's Rigidbody2D, by contrast, falls under its default gravity
				// scale.
				if(body) go.transform.position += (Vector3)body.velocity * Time.deltaTime;
			}
			Touch();
			Mouse();
			foreach(Behaviour b in Behaviours()) {
				if(!b.started) {
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach(Behaviour b in Behaviours()) {
				if(b.started) Call(b, "Update");
			}
			Input.mouseDown = Input.mouseUp = false;
			Input.key = KeyCode.None;
			if(pending >= 0) Load(pending);
		}

		static List<Behaviour> Behaviours() {
			return Live().SelectMany(go => go.components.OfType<Behaviour>()).ToList();
		}

		static List<BoxCollider2D> Boxes() {
			return Live().Select(go => go.GetComponent<BoxCollider2D>()).Where(box => box != null).ToList();
		}

		static void Touch() {
			List<BoxCollider2D> boxes = Boxes();
			var now = new List<(BoxCollider2D, BoxCollider2D)>();
			for(int i = 0; i < boxes.Count; i++) {
				for(int j = i + 1; j < boxes.Count; j++) {
					BoxCollider2D a = boxes[i], b = boxes[j];
					Vector3 d = a.transform.position - b.transform.position;
					if(Math.Abs(d.x) < (a.size.x + b.size.x) / 2 && Math.Abs(d.y) < (a.size.y + b.size.y) / 2) now.Add((a, b));
				}
			}
			foreach(var (a, b) in now.Except(touching)) {
				if(a.isTrigger || b.isTrigger) {
					Send(a.gameObject, "OnTriggerEnter2D", b);
					Send(b.gameObject, "OnTriggerEnter2D", a);
				} else {
					Send(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
					Send(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
				}
			}
			// Only trigger pairs get an exit message here; Unity also sends OnCollisionExit2D when
			// solid colliders part.
			foreach(var (a, b) in touching.Except(now)) {
				if(a.isTrigger || b.isTrigger) {
					Send(a.gameObject, "OnTriggerExit2D", b);
					Send(b.gameObject, "OnTriggerExit2D", a);
				}
			}
			touching = now;
		}

		static void Mouse() {
			Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			List<BoxCollider2D> under = Boxes().FindAll(box => {
				Vector3 d = box.transform.position - point;
				return Math.Abs(d.x) <= box.size.x / 2 && Math.Abs(d.y) <= box.size.y / 2;
			});
			under.Except(hovered).ToList().ForEach(box => Send(box.gameObject, "OnMouseEnter"));
			hovered.Except(under).ToList().ForEach(box => Send(box.gameObject, "OnMouseExit"));
			hovered = under;
			if(Input.mouseDown) {
				pressed = under;
				pressed.ForEach(box => Send(box.gameObject, "OnMouseDown"));
			}
			if(Input.mouseUp) {
				pressed.ForEach(box => Send(box.gameObject, "OnMouseUp"));
				pressed = new List<BoxCollider2D>();
			}
		}

		// Builds a scene: every object not kept goes, then the scene's objects are made and awoken.
		internal static void Load(int index) {
			pending = -1;
			objects.Where(go => !go.kept).ToList().ForEach(Object.Destroy);
			Application.loadedLevel = index;
			int first = objects.Count;
			building = true;
			scenes[index].build();
			building = false;
			Console.WriteLine("Loaded scene " + index + " " + scenes[index].name);
			objects.Skip(first).Where(go => go.active).ToList().ForEach(go => Send(go, "Awake"));
		}

		internal static void Send(GameObject go, string message, object arg = null) {
			go.components.OfType<Behaviour>().ToList().ForEach(b => Call(b, message, arg));
		}

		// A message is the script's own method of that name, private or public.
		internal static void Call(Behaviour b, string message, object arg = null) {
			MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// A disabled script receives no message here, not even Awake. Unity still calls Awake
			// on a disabled script of an active object.
			if(method == null || !b || !b.enabled || !b.gameObject.active) return;
			Invoke(b, method, method.GetParameters().Length == 0 ? null : new[] { arg });
		}

		internal static void Invoke(Component c, MethodInfo method, object[] args) {
			try {
				method.Invoke(c, args);
			} catch(TargetInvocationException e) {
				Console.WriteLine("Exception in " + c.GetType().Name + "." + method.Name + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get { return Engine.scenes[loadedLevel].name; } }
		public static int levelCount { get { return Engine.scenes.Length; } }

		public static void LoadLevel(int index) {
			Engine.pending = index;
		}

		public static void LoadLevel(string name) {
			Engine.pending = Array.FindIndex(Engine.scenes, scene => scene.name == name);
		}

		public static void Quit() {
			Console.WriteLine("Application.Quit");
			Engine.quit = true;
		}
	}

	public static class Time {
		/// <summary>
		/// The step is fixed at 0.02 seconds here, unlike Unity, where deltaTime is each frame's
		/// measured length.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
		public static float time { get; internal set; }
	}

	public enum KeyCode { None, Space }

	public static class Input {
		public static Vector3 mousePosition { get; internal set; }
		internal static bool mouseDown, mouseUp;
		internal static KeyCode key;

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && mouseDown;
		}

		public static bool GetKeyDown(KeyCode pressed) {
			return pressed != KeyCode.None && pressed == key;
		}
	}

	public static class Screen {
		public static bool showCursor = true;
		public const int width = 960, height = 540;
	}

	// An orthographic camera of size 5 at z -10: the screen's height is ten units.
	public class Camera {
		public static Camera main = new Camera();
		internal const float pixelsPerUnit = Screen.height / 10f;

		public Vector3 ScreenToWorldPoint(Vector3 p) {
			return new Vector3((p.x - Screen.width / 2) / pixelsPerUnit, (p.y - Screen.height / 2) / pixelsPerUnit, p.z - 10);
		}

		internal Vector3 WorldToScreenPoint(Vector3 p) {
			return new Vector3(p.x * pixelsPerUnit + Screen.width / 2, p.y * pixelsPerUnit + Screen.height / 2);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Random {
		static System.Random generator = new System.Random();

		public static int seed {
			set { generator = new System.Random(value); }
		}

		// The int range leaves out max; the float range holds both ends.
		public static int Range(int min, int max) {
			return max > min ? generator.Next(min, max) : min;
		}

		public static float Range(float min, float max) {
			return min + (max - min) * (float)(generator.Next(0x1000001) / (double)0x1000000);
		}
	}
}
