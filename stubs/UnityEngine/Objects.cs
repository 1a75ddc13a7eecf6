// Stand-in for the Unity engine: scene objects, components, messages, Invoke timing and the frame loop that
// a host drives. Nothing is drawn and no sound is played.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }
		internal bool destroyed;

		public static bool operator ==(Object a, Object b) {
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return o is Object x && this == x; }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// The object is marked destroyed at once and compares equal to null immediately; Unity
		/// only destroys it after the current Update loop.
		/// </summary>
		public static void Destroy(Object o) {
			o.destroyed = true;
			if (o is GameObject g) {
				Engine.objects.Remove(g);
				foreach (Component c in g.components) c.destroyed = true;
				foreach (Transform child in g.transform.children) Destroy(child.gameObject);
			}
		}

		public static void DontDestroyOnLoad(Object o) {
			(o as GameObject ?? ((Component)o).gameObject).keep = true;
		}

		/// <summary>
		/// Only the tag, local position, local scale and a shallow copy of each component are
		/// taken, and no children; Unity clones the whole hierarchy.
		/// </summary>
		public static Object Instantiate(Object original) {
			GameObject from = (GameObject)original, copy = new GameObject(from.name + "(Clone)");
			copy.tag = from.tag;
			copy.transform.localPosition = from.transform.localPosition;
			copy.transform.localScale = from.transform.localScale;
			foreach (Component c in from.components.Skip(1)) copy.components.Add(c.CopyTo(copy));
			return copy;
		}

		public static Object[] FindObjectsOfType(Type type) {
			Component[] found = Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
			Array result = Array.CreateInstance(type, found.Length);
			Array.Copy(found, result, found.Length);
			return (Object[])result;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		internal bool active = true, keep;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name, params Type[] components) {
			this.name = name;
			AddComponent(typeof(Transform));
			foreach (Type type in components) AddComponent(type);
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy { get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }
		internal bool kept { get { return keep || transform.parent is not null && transform.parent.gameObject.kept; } }

		public void SetActive(bool value) { active = value; }

		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>
		/// A method that no component has is skipped silently; Unity's default SendMessage logs an
		/// error when nothing receives it.
		/// </summary>
		public void SendMessage(string methodName) {
			foreach (Component c in components.ToArray()) Engine.Call(c, methodName);
		}

		/// <summary>
		/// A name with '/' is a path: the object is named by its last part and its parents by the parts before it.
		/// </summary>
		public static GameObject Find(string name) {
			string[] path = name.Split('/');
			return Engine.objects.FirstOrDefault(g => g.activeInHierarchy && g.IsAt(path, path.Length - 1));
		}
		bool IsAt(string[] path, int i) {
			return name == path[i] && (i == 0 || transform.parent is not null && transform.parent.gameObject.IsAt(path, i - 1));
		}
		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool awoken, started;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		internal Component CopyTo(GameObject owner) {
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			c.awoken = c.started = false;
			return c;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke(string methodName, float time) {
			Engine.invokes.Add((this, methodName, Time.time + time));
		}
	}

	public class Transform : Component {
		public Vector3 localPosition, localScale = new Vector3(1, 1, 1);
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
		public Vector3 position {
			get { return parent is null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent is null ? value : value - parent.position; }
		}
		public Transform GetChild(int index) { return children[index]; }
	}

	/// <summary>
	/// The host's side of the engine: it builds a scene's objects, then runs frames and clicks.
	/// </summary>
	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<(MonoBehaviour target, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static bool inFrame;

		/// <summary>
		/// Awake waits for the next Frame and FixedUpdate runs exactly once per frame; Unity runs
		/// Awake when the object is created and FixedUpdate on a fixed timestep.
		/// </summary>
		public static void Frame(int count = 1) {
			for (int n = 0; n < count; n++) {
				inFrame = true;
				Application.isLoadingLevel = false;
				// Time moves a fixed 0.02 s per frame here, unlike Unity's measured frame time.
				Time.time += Time.deltaTime;
				Component[] live = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).ToArray();
				foreach (Component c in live.Where(c => !c.awoken)) { c.awoken = true; Call(c, "Awake"); }
				foreach (Component c in live.Where(c => !c.started)) { c.started = true; Call(c, "Start"); }
				foreach (Component c in live) Call(c, "FixedUpdate");
				foreach (Component c in live) Call(c, "Update");
				var due = invokes.Where(i => i.at <= Time.time).ToArray();
				invokes.RemoveAll(i => i.at <= Time.time);
				foreach (var i in due) Call(i.target, i.method);
				foreach (Component c in live) Call(c, "OnGUI");
				Input.keysDown.Clear();
				Input.touches = new Touch[0];
				GUI.pressed = null;
				inFrame = false;
				Application.FinishLoad();
			}
		}

		public static void Click(GameObject target) {
			target.SendMessage("OnMouseDown");
			target.SendMessage("OnMouseUp");
		}

		/// <summary>
		/// Empties the scene and every saved value, as a fresh start of the game.
		/// </summary>
		public static void Reset() {
			inFrame = false;
			Application.FinishLoad();
			foreach (GameObject g in objects.ToArray()) Object.Destroy(g);
			invokes.Clear();
			PlayerPrefs.DeleteAll();
			Resources.assets.Clear();
			Time.time = 0;
			Application.loadedLevelName = "";
			Application.quitted = false;
			Application.openedURL = null;
			AudioListener.volume = 1;
			Screen.width = 720;
			Screen.height = 1280;
			GUIUtility.hotControl = 0;
			GUI.lastDrawn = new Rect();
			Input.mousePosition = new Vector3();
		}

		internal static void Call(Component c, string method) {
			if (c.destroyed || !c.gameObject.activeInHierarchy) return;
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
