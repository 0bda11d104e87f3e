// Stand-in for Unity 4's UnityEngine (the engine is the host, not rebuilt here): objects, components and
// the transform hierarchy, with only the members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Gone(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool(Object o) { return !Gone(o); }
		public static bool operator ==(Object a, Object b) { return Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && Gone(this); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject can be cloned in this stub, as the cast throws for anything else,
			// unlike Unity, which also clones from a component and returns the copy's component.
			GameObject copy = ((GameObject)original).Clone();
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Host.Awaken(copy);
			return copy;
		}
		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { if (obj) Host.DestroyLater(obj, t); }
		/// <summary>
		/// A component throws here, unlike Unity, which keeps the object the component is on.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }
		public static Object[] FindObjectsOfType(Type type) {
			Component[] found = Host.Components().Where(type.IsInstanceOfType).ToArray();
			Object[] result = (Object[])Array.CreateInstance(type, found.Length);
			Array.Copy(found, result, found.Length);
			return result;
		}

		internal Object Copy() { Object copy = (Object)MemberwiseClone(); copy.destroyed = false; return copy; }
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public int layer;
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject() : this("New Game Object") {}
		public GameObject(string name) {
			this.name = name;
			transform = (Transform)Attach(typeof(Transform));
			Host.objects.Add(this);
		}

		Component Attach(Type type) {
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public Component AddComponent(Type type) {
			Component c = Attach(type);
			Host.Awaken(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type); }

		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Light light { get { return GetComponent<Light>(); } }

		/// <summary>
		/// Matches the whole name only in this stub, unlike Unity, which also takes a path with
		/// slashes and skips inactive objects.
		/// </summary>
		public static GameObject Find(string name) { return Host.objects.FirstOrDefault(o => !o.destroyed && o.name == name); }

		internal GameObject Clone() {
			GameObject copy = new GameObject(name) { layer = layer };
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components.Where(c => !(c is Transform) && !c.destroyed)) {
				// The copy is shallow, so references to objects of the original hierarchy still
				// point at them, unlike Unity, which points them at their copies.
				Component k = (Component)c.Copy();
				k.gameObject = copy;
				k.Cloned();
				copy.components.Add(k);
			}
			foreach (Transform child in transform.children.ToList()) {
				Transform t = child.gameObject.Clone().transform;
				t.parentTransform = copy.transform;
				copy.transform.children.Add(t);
			}
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Camera camera { get { return gameObject.camera; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public Light light { get { return gameObject.light; } }
		internal virtual void Cloned() {}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		internal override void Cloned() { started = false; }
		public Coroutine StartCoroutine(IEnumerator routine) { return Host.Start(this, routine); }
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return Host.Start(this, routine); }
		/// <summary>
		/// Writes to the console in this stub, unlike Unity's print, which goes to the log.
		/// </summary>
		public static void print(object message) { Console.WriteLine(message); }
	}

	public sealed class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int wakeFrame;
		internal float wakeTime;
	}

	/// <summary>
	/// The only yield value the host waits on. Anything else, even a Coroutine that Unity would
	/// wait to finish, resumes the next frame.
	/// </summary>
	public sealed class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum Space { World, Self }

	public sealed class Transform : Component, IEnumerable {
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); } }
		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPosition); }
			set { localPosition = parentTransform == null ? value : Vector3.Unscale(Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position), parentTransform.lossyScale); }
		}
		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
				localScale = value == null ? s : Vector3.Unscale(s, value.lossyScale);
			}
		}

		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles, Space.Self); }
		public void Rotate(Vector3 eulerAngles, Space relativeTo) { Turn(Quaternion.Euler(eulerAngles), relativeTo); }
		public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle)); }
		public void Rotate(Vector3 axis, float angle) { Turn(Quaternion.AngleAxis(angle, axis), Space.Self); }
		void Turn(Quaternion turn, Space relativeTo) {
			if (relativeTo == Space.Self) localRotation = localRotation * turn;
			else rotation = turn * rotation;
		}
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition) {
			Vector3 look = worldPosition - position;
			if (look.sqrMagnitude > 0) rotation = Quaternion.LookRotation(look);
		}
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}
}
