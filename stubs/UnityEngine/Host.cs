// The host's part in place of Unity's player loop; no Unity member, and the game's code never calls it.
// Tests and the example use it to build scenes, step frames, set keys, touches and the screen, and say
// that two objects touch.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Tuple<string, bool>> levelQueue = new List<Tuple<string, bool>>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Tuple<Object, float>> doomed = new List<Tuple<Object, float>>();
		static readonly List<Component> sleeping = new List<Component>();
		static int building, frame;

		/// <summary>What each level holds: run, as a scene, when the game loads that level.</summary>
		public static readonly Dictionary<string, Action> Levels = new Dictionary<string, Action>();
		public static bool Quitted;
		public static readonly List<string> OpenedUrls = new List<string>();
		public static int QualityLevel;

		/// <summary>A clean scene, no saved preferences, no input, time 0, a fixed random seed.</summary>
		public static void Reset(int width = 1280, int height = 720) {
			foreach (GameObject o in objects.ToList()) Kill(o);
			coroutines.Clear();
			doomed.Clear();
			levelQueue.Clear();
			sleeping.Clear();
			Levels.Clear();
			building = frame = 0;
			PlayerPrefs.DeleteAll();
			Input.held.Clear();
			Input.pressed.Clear();
			Input.touches.Clear();
			Time.time = Time.deltaTime = 0;
			Screen.width = width;
			Screen.height = height;
			Application.loadedLevelName = "";
			Quitted = false;
			OpenedUrls.Clear();
			QualityLevel = 0;
			Random.seed = 1;
		}

		/// <summary>Builds objects as a loaded scene does: their scripts wake once all are there.</summary>
		public static void Scene(Action build) {
			building++;
			try { build(); } finally { building--; }
			if (building > 0) return;
			List<Component> waking = sleeping.ToList();
			sleeping.Clear();
			foreach (Component c in waking) Send(c, "Awake");
		}
		internal static void Awaken(Component c) {
			if (building > 0) sleeping.Add(c);
			else Send(c, "Awake");
		}
		internal static void Awaken(GameObject o) {
			foreach (Component c in o.components.ToList()) Awaken(c);
			foreach (Transform child in o.transform.children.ToList()) Awaken(child.gameObject);
		}

		internal static List<Component> Components() { return objects.Where(o => !o.destroyed).SelectMany(o => o.components).Where(c => !c.destroyed).ToList(); }

		/// <summary>One frame: Start, FixedUpdate and physics, Update, coroutines, animation, LateUpdate, then the frame's end.</summary>
		public static void Step(float seconds = 0.02f) {
			frame++;
			Time.deltaTime = seconds;
			Time.time += seconds;
			foreach (MonoBehaviour m in Components().OfType<MonoBehaviour>().Where(m => !m.started && m.enabled)) {
				m.started = true;
				if (!m.destroyed) Send(m, "Start");
			}
			Each("FixedUpdate");
			foreach (Rigidbody r in Components().OfType<Rigidbody>()) r.Step(seconds);
			Each("Update");
			foreach (Coroutine c in coroutines.ToList()) if (frame >= c.wakeFrame && Time.time + 1e-4f >= c.wakeTime) Advance(c);
			foreach (Component c in Components()) {
				if (c is Animation a) a.Step(seconds);
				if (c is NavMeshAgent n && n.enabled) n.Step(seconds);
			}
			Each("LateUpdate");
			foreach (Tuple<Object, float> d in doomed.Where(d => d.Item2 <= Time.time + 1e-4f).ToList()) {
				doomed.Remove(d);
				Kill(d.Item1);
			}
			List<Tuple<string, bool>> loads = levelQueue.ToList();
			levelQueue.Clear();
			foreach (Tuple<string, bool> level in loads) {
				if (!level.Item2) foreach (GameObject o in objects.Where(o => ReferenceEquals(o.transform.parent, null) && !o.kept).ToList()) Kill(o);
				if (Levels.TryGetValue(level.Item1, out Action build)) Scene(build);
			}
			Input.pressed.Clear();
			Input.touches.Clear();
		}
		public static void Run(float seconds, float frameSeconds = 0.02f) {
			for (float t = 0; t < seconds - 1e-4f; t += frameSeconds) Step(frameSeconds);
		}
		static void Each(string message) {
			foreach (MonoBehaviour m in Components().OfType<MonoBehaviour>()) if (!m.destroyed && m.enabled && m.started) Send(m, message);
		}

		internal static void DestroyLater(Object o, float t) { doomed.Add(Tuple.Create(o, Time.time + t)); }
		static void Kill(Object o) {
			if (o is GameObject g) {
				foreach (Transform child in g.transform.children.ToList()) Kill(child.gameObject);
				foreach (Component c in g.components) c.destroyed = true;
				if (!ReferenceEquals(g.transform.parent, null)) g.transform.parent.children.Remove(g.transform);
				objects.Remove(g);
			} else if (o is Component c) c.gameObject.components.Remove(c);
			o.destroyed = true;
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine) {
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Advance(c);
			return c;
		}
		static void Advance(Coroutine c) {
			if (c.owner.destroyed || !c.routine.MoveNext()) {
				coroutines.Remove(c);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.wakeFrame = frame + 1;
			c.wakeTime = wait == null ? 0 : Time.time + wait.seconds;
		}

		/// <summary>Sends a message to every script of the object, as Unity does, whatever the method's access.</summary>
		public static void Send(GameObject target, string message, object argument) {
			if (target) foreach (MonoBehaviour m in target.components.OfType<MonoBehaviour>().ToList()) Send(m, message, argument);
		}
		static void Send(Component c, string message, params object[] arguments) {
			if (!(c is MonoBehaviour m) || m.destroyed) return;
			for (Type type = m.GetType(); type != typeof(MonoBehaviour); type = type.BaseType) {
				MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(i => i.Name == message && (i.GetParameters().Length == arguments.Length || i.GetParameters().Length == 0));
				if (method == null) continue;
				object result = method.Invoke(m, method.GetParameters().Length == 0 ? null : arguments);
				if (result is IEnumerator routine) Start(m, routine);
				return;
			}
		}

		public static void Hold(params KeyCode[] keys) { Input.held.UnionWith(keys); }
		public static void Release(params KeyCode[] keys) { Input.held.ExceptWith(keys); }
		/// <summary>A key pressed down in the next frame.</summary>
		public static void Press(KeyCode key) { Input.pressed.Add(key); }
		/// <summary>A finger touching the screen at this point in the next frame.</summary>
		public static void Touch(float x, float y) { Input.touches.Add(new Touch { position = new Vector2(x, y), phase = TouchPhase.Began }); }
		public static void Ground(CharacterController controller, bool grounded) { controller.isGrounded = grounded; }
		public static List<AudioClip> OneShots(AudioSource source) { return source.oneShots; }

		static Collider ColliderOf(GameObject o) { return o.collider ?? o.AddComponent<Collider>(); }
		/// <summary>Two objects' colliders meet ("Enter"), stay or part ("Exit"), one of them a trigger.</summary>
		public static void Trigger(GameObject a, GameObject b, string phase = "Enter") {
			Send(a, "OnTrigger" + phase, ColliderOf(b));
			Send(b, "OnTrigger" + phase, ColliderOf(a));
		}
		public static void Collide(GameObject a, GameObject b, string phase = "Enter") {
			Send(a, "OnCollision" + phase, new Collision { gameObject = b });
			Send(b, "OnCollision" + phase, new Collision { gameObject = a });
		}
		/// <summary>The character controller of one object runs into another while moving that way.</summary>
		public static void Hit(GameObject controller, GameObject other, Vector3 moveDirection) {
			Send(controller, "OnControllerColliderHit", new ControllerColliderHit { collider = ColliderOf(other), moveDirection = moveDirection });
		}
	}
}
