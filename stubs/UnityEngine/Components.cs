// Stand-in for Unity 4's UnityEngine engine components: animation, sound, rendering, GUI, lights and a
// plain physics (bodies move by their velocity, controllers by their moves, nav agents straight to their
// destination); contacts are what the host says. Only the members that the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName) {}
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

	public sealed class AnimationState {
		public int layer;
		public WrapMode wrapMode;
		public float speed = 1;
		public float weight;
		/// <summary>
		/// Length is fixed at one second in this stub, unlike Unity, where it is the clip's length.
		/// normalizedTime and the Once stop in Step follow that second.
		/// </summary>
		internal float time, length = 1, targetWeight, fadeRate;
		internal bool enabled, stopWhenFaded;
		public float normalizedTime { get { return time / length; } set { time = value * length; } }
	}

	public sealed class Animation : Behaviour {
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		internal override void Cloned() { states = new Dictionary<string, AnimationState>(); }

		/// <summary>
		/// An unknown name makes a new state in this stub, unlike Unity, which gives null.
		/// </summary>
		public AnimationState this[string name] {
			get {
				if (!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}
		IEnumerable<AnimationState> Layer(AnimationState s) { return states.Values.Where(o => o != s && o.layer == s.layer); }
		static void Halt(AnimationState s) { s.enabled = false; s.time = 0; s.weight = 0; s.fadeRate = 0; }
		static void Fade(AnimationState s, float target, float fadeLength, bool stop) {
			if (!s.enabled && target > 0) { s.enabled = true; s.time = 0; }
			s.targetWeight = target;
			s.stopWhenFaded = stop;
			s.fadeRate = fadeLength > 0 ? Math.Abs(target - s.weight) / fadeLength : float.PositiveInfinity;
		}

		public bool Play(string name) {
			AnimationState s = this[name];
			foreach (AnimationState o in Layer(s)) Halt(o);
			if (!s.enabled) s.time = 0;
			s.enabled = true;
			s.weight = s.targetWeight = 1;
			s.fadeRate = 0;
			return true;
		}
		public void Stop() { foreach (AnimationState s in states.Values) Halt(s); }
		public void Stop(string name) { Halt(this[name]); }
		public bool IsPlaying(string name) { return states.ContainsKey(name) && states[name].enabled; }
		public void CrossFade(string name, float fadeLength) {
			AnimationState s = this[name];
			foreach (AnimationState o in Layer(s).Where(o => o.enabled)) Fade(o, 0, fadeLength, true);
			Fade(s, 1, fadeLength, false);
		}
		public void Blend(string name, float targetWeight, float fadeLength) { Fade(this[name], targetWeight, fadeLength, false); }
		public void SyncLayer(int layer) {
			AnimationState lead = states.Values.Where(s => s.layer == layer && s.enabled).OrderByDescending(s => s.weight).FirstOrDefault();
			if (lead != null) foreach (AnimationState s in states.Values.Where(s => s.layer == layer && s.enabled)) s.normalizedTime = lead.normalizedTime;
		}

		internal void Step(float dt) {
			foreach (AnimationState s in states.Values.Where(s => s.enabled)) {
				if (s.fadeRate > 0) {
					float step = s.fadeRate * dt;
					s.weight = Math.Abs(s.targetWeight - s.weight) <= step ? s.targetWeight : s.weight + Math.Sign(s.targetWeight - s.weight) * step;
					if (s.weight == s.targetWeight) s.fadeRate = 0;
					if (s.weight == 0 && s.stopWhenFaded) { Halt(s); continue; }
				}
				s.time += dt * s.speed;
				if (s.wrapMode == WrapMode.Once && s.time >= s.length) Halt(s);
			}
		}
	}

	public sealed class AudioClip : Object {}
	public class Texture : Object {}

	public sealed class AudioSource : Behaviour {
		internal List<AudioClip> oneShots = new List<AudioClip>();
		internal override void Cloned() { oneShots = new List<AudioClip>(); }
		public AudioClip clip;
		public bool mute;
		public float volume = 1;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Stop in this stub, unlike Unity, where it turns false when
		/// the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }
	}

	public class Renderer : Component {
		public bool enabled { get; set; } = true;
	}
	public sealed class Camera : Behaviour {}
	public sealed class GUILayer : Behaviour {}
	public sealed class Light : Behaviour {
		public float intensity = 1;
	}
	public sealed class TextMesh : Component {
		public string text;
		public float characterSize = 1;
	}
	public sealed class GUIText : Behaviour {
		public string text;
		public Vector2 pixelOffset;
	}
	public sealed class GUITexture : Behaviour {
		public Texture texture;
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition) {
			float left = transform.position.x * Screen.width + pixelInset.x, bottom = transform.position.y * Screen.height + pixelInset.y;
			return screenPosition.x >= left && screenPosition.x < left + pixelInset.width && screenPosition.y >= bottom && screenPosition.y < bottom + pixelInset.height;
		}
	}

	public class Collider : Component {
		public bool isTrigger;
		public Rigidbody attachedRigidbody {
			get {
				for (Transform t = transform; t != null; t = t.parent) if (t.gameObject.rigidbody) return t.gameObject.rigidbody;
				return null;
			}
		}
	}
	public sealed class SphereCollider : Collider {
		public float radius = 0.5f;
	}
	public sealed class CharacterController : Collider {
		public bool isGrounded { get; internal set; }
		/// <summary>
		/// Moves with no collision and returns nothing in this stub, unlike Unity, which stops at
		/// colliders and returns CollisionFlags. isGrounded changes only through Host.Ground.
		/// </summary>
		public void Move(Vector3 motion) {
			if (isGrounded && motion.y < 0) motion.y = 0;
			transform.position += motion;
		}
		/// <summary>
		/// No gravity is applied in this stub, unlike Unity's SimpleMove, which adds it.
		/// </summary>
		public bool SimpleMove(Vector3 speed) {
			Move(new Vector3(speed.x, 0, speed.z) * Time.deltaTime);
			return isGrounded;
		}
	}
	public sealed class Rigidbody : Component {
		public Vector3 velocity;
		public bool freezeRotation;
		public bool isKinematic;
		/// <summary>
		/// Moves only by its velocity in this stub, with no gravity, unlike a Unity body that uses
		/// gravity.
		/// </summary>
		internal void Step(float dt) { if (!isKinematic) transform.position += velocity * dt; }
	}
	public sealed class Collision {
		public GameObject gameObject { get; internal set; }
	}
	public sealed class ControllerColliderHit {
		public Collider collider { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Vector3 moveDirection { get; internal set; }
	}
	public sealed class NavMeshAgent : Behaviour {
		public float speed = 3.5f;
		Vector3? destination;
		bool stopped;
		public bool SetDestination(Vector3 target) { destination = target; stopped = false; return true; }
		public void Stop() { stopped = true; }
		public float remainingDistance { get { return destination.HasValue ? Vector3.Distance(transform.position, destination.Value) : 0; } }
		internal void Step(float dt) {
			if (stopped || !destination.HasValue) return;
			Vector3 way = destination.Value - transform.position;
			transform.position += way.magnitude <= speed * dt ? way : way.normalized * speed * dt;
		}
	}
}
