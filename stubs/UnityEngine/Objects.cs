/*
 * Stand-in for the Unity engine (UnityEngine), which can't be had here: its object model (Object,
 * GameObject, Component, Transform, MonoBehaviour) and, in Engine, the frame loop that hands each
 * script its messages by name in the engine's order. There is no renderer and no physics engine:
 * what a frame draws is kept as a list for the host to print, and colliders are plain boxes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Clones the object with its components' field values and its children; the clone is in
		/// the scene and awake at once.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			int first = Engine.objects.Count;
			GameObject clone = original.Clone(null);
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Awake(Engine.objects.GetRange(first, Engine.objects.Count - first));
			return clone;
		}

		/// <summary>
		/// The object, the component or the texture is gone at the end of the frame; null does nothing.
		/// </summary>
		public static void Destroy (Object obj) {
			if (obj != null) {
				Engine.destroyed.Add(obj);
			}
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		/// <summary>
		/// A new object is in the scene; Engine.MakePrefab takes it out.
		/// </summary>
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		/// <summary>
		/// Public GUIStyle fields left null are filled, as the inspector does.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			foreach (FieldInfo field in typeof(T).GetFields()) {
				if (field.FieldType == typeof(GUIStyle) && field.GetValue(component) == null) {
					field.SetValue(component, new GUIStyle());
				}
			}
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component component in components) {
				if (component is T) {
					return (T) component;
				}
			}
			return null;
		}

		public static GameObject FindWithTag (string tag) {
			return Engine.objects.Find(go => go.tag == tag);
		}

		internal GameObject Clone (Transform parent) {
			GameObject clone = new GameObject(name);
			clone.tag = tag;
			clone.transform.parent = parent;
			clone.transform.localPosition = transform.localPosition;
			clone.transform.rotation = transform.rotation;
			foreach (Component component in components) {
				if (!(component is Transform)) {
					Component copy = component.Copy();
					copy.gameObject = clone;
					clone.components.Add(copy);
				}
			}
			foreach (Transform child in transform.children) {
				child.gameObject.Clone(clone.transform);
			}
			return clone;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }

		internal virtual Component Copy () {
			return (Component) MemberwiseClone();
		}
	}

	/// <summary>
	/// Its world position follows its parent's; rotation is its own.
	/// </summary>
	public class Transform : Component {
		internal Vector3 localPosition;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// Setting the parent keeps the world position.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null) {
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add(this);
				}
				position = world;
			}
		}

		public Vector3 TransformDirection (Vector3 direction) {
			return rotation * direction;
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void Translate (Vector3 translation) {
			position = position + rotation * translation;
		}
	}

	public class MonoBehaviour : Component {
		internal bool awoken;
		internal bool started;

		/// <summary>
		/// Runs the routine to its first yield; the rest runs at the end of each frame.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext()) {
				Engine.coroutines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, routine));
			}
		}

		internal override Component Copy () {
			MonoBehaviour copy = (MonoBehaviour) base.Copy();
			copy.awoken = false;
			copy.started = false;
			return copy;
		}

		/// <summary>
		/// Calls the message if the script has it, private too; an exception is logged and the
		/// frame goes on, as in the engine.
		/// </summary>
		internal void Send (string message, object argument = null) {
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) {
				return;
			}
			try {
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { argument });
			} catch (TargetInvocationException e) {
				Console.WriteLine(e.InnerException);
			}
		}
	}

	/// <summary>
	/// The host's handle on the engine: the scene's objects, prefabs, and one frame at a time.
	/// </summary>
	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyed = new List<Object>();
		internal static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static string levelToLoad;
		static bool inFrame;

		/// <summary>
		/// Takes an object and its children out of the scene: they run only once instantiated.
		/// </summary>
		public static void MakePrefab (GameObject root) {
			objects.Remove(root);
			foreach (Transform child in root.transform.children) {
				MakePrefab(child.gameObject);
			}
		}

		public static List<T> Live<T> () where T : Component {
			List<T> found = new List<T>();
			foreach (GameObject go in objects) {
				foreach (Component component in go.components) {
					if (component is T) {
						found.Add((T) component);
					}
				}
			}
			return found;
		}

		internal static void Awake (List<GameObject> awakening) {
			foreach (GameObject go in awakening) {
				foreach (Component component in go.components.ToArray()) {
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (behaviour != null && !behaviour.awoken) {
						behaviour.awoken = true;
						behaviour.Send("Awake");
					}
				}
			}
		}

		/// <summary>
		/// Asked during a frame, the level loads when the frame ends; otherwise at once.
		/// </summary>
		internal static void Load (string level) {
			if (!Application.scenes.ContainsKey(level)) {
				Console.WriteLine("Level '" + level + "' couldn't be loaded: there is no scene of that name.");
				return;
			}
			levelToLoad = level;
			if (!inFrame) {
				LoadPending();
			}
		}

		static void LoadPending () {
			string level = levelToLoad;
			levelToLoad = null;
			objects.Clear();
			destroyed.Clear();
			coroutines.Clear();
			touching.Clear();
			Application.loadedLevelName = level;
			Application.scenes[level]();
			Awake(new List<GameObject>(objects));
		}

		/// <summary>
		/// Start before a behaviour's first Update, Update, trigger contacts, OnGUI, end-of-frame
		/// coroutines, destroys, then a pending level.
		/// </summary>
		public static void Frame () {
			inFrame = true;
			List<MonoBehaviour> behaviours = Live<MonoBehaviour>();
			foreach (MonoBehaviour behaviour in behaviours) {
				if (!behaviour.started) {
					behaviour.started = true;
					behaviour.Send("Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours) {
				behaviour.Send("Update");
			}
			Contacts();
			GUI.BeginFrame();
			foreach (MonoBehaviour behaviour in behaviours) {
				behaviour.Send("OnGUI");
			}
			foreach (GUIText text in Live<GUIText>()) {
				GUI.drawn.Add("Text " + text.text);
			}
			foreach (KeyValuePair<MonoBehaviour, IEnumerator> coroutine in coroutines.ToArray()) {
				if (!objects.Contains(coroutine.Key.gameObject) || !coroutine.Value.MoveNext()) {
					coroutines.Remove(coroutine);
				}
			}
			foreach (Object obj in destroyed) {
				Remove(obj);
			}
			destroyed.Clear();
			Input.Clear();
			inFrame = false;
			if (levelToLoad != null) {
				LoadPending();
			}
		}

		static void Remove (Object obj) {
			Component component = obj as Component;
			if (component != null) {
				component.gameObject.components.Remove(component);
				return;
			}
			GameObject go = obj as GameObject;
			if (go == null) {
				return;
			}
			go.transform.parent = null;
			objects.Remove(go);
			foreach (Transform child in go.transform.children.ToArray()) {
				Remove(child.gameObject);
			}
		}

		/// <summary>
		/// Two colliders that begin to overlap each get OnTriggerEnter with the other.
		/// </summary>
		static void Contacts () {
			List<Collider> colliders = Live<Collider>();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i];
					Collider b = colliders[j];
					if (!a.Overlaps(b)) {
						continue;
					}
					now.Add((a, b));
					if (!touching.Contains((a, b))) {
						Message(a.gameObject, "OnTriggerEnter", b);
						Message(b.gameObject, "OnTriggerEnter", a);
					}
				}
			}
			touching = now;
		}

		static void Message (GameObject go, string message, object argument) {
			foreach (Component component in go.components.ToArray()) {
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null) {
					behaviour.Send(message, argument);
				}
			}
		}
	}
}
