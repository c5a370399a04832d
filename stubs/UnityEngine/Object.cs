// Stand-in for the Unity engine: objects, their components and the lookups the scripts use.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		// Unity's objects test false once destroyed.
		public static implicit operator bool(Object obj) {
			return obj != null && !obj.destroyed;
		}

		/// <summary>
		/// The object is removed at once here, unlike Unity, which destroys it at the end of the
		/// current frame.
		/// </summary>
		public static void Destroy(GameObject obj) {
			if(!obj) return;
			obj.destroyed = true;
			obj.components.ForEach(c => c.destroyed = true);
			Engine.objects.Remove(obj);
		}

		public static Object Instantiate(Object original) {
			return Instantiate(original, ((GameObject)original).transform.position, Quaternion.identity);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Here the clone always starts active and the rotation argument is ignored. In Unity,
			// the clone keeps the original's active state and takes the given rotation.
			GameObject source = (GameObject)original, clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.components.Clear();
			foreach(Component c in source.components) {
				Component copy = (Component)c.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			clone.transform.position = position;
			Engine.Send(clone, "Awake");
			return clone;
		}

		public static void DontDestroyOnLoad(GameObject target) {
			target.kept = true;
		}

		public static T FindObjectOfType<T>() where T : Component {
			return Engine.Live().Select(go => go.GetComponent<T>()).FirstOrDefault(c => c != null);
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		internal bool active = true, kept;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			Engine.objects.Add(this);
			AddComponent<Transform>();
		}

		public Transform transform { get { return GetComponent<Transform>(); } }

		public void SetActive(bool value) {
			active = value;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if(!Engine.building && component is Behaviour behaviour) Engine.Call(behaviour, "Awake");
			return component;
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.Live().Where(go => go.tag == tag).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}
}
