// What every test shares: the stand-in engine's state is global, so tests run one at a time, each on a
// clean scene with clean preferences, and build the level objects that the scripts look up.
using System;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest {
	protected mainCamera cam;
	protected GameObject heroine;
	protected RootMotionCharacterControlACTION control;

	protected SceneTest() { Host.Reset(); }

	protected static T Find<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	protected static GameObject Make(string name, Transform parent = null, params Type[] components) { return Scenes.Make(name, parent, components); }
	protected static bool HasChild(GameObject o, string name) { return o.transform.Cast<Transform>().Any(t => t.name == name); }

	/// <summary>Steps until the game asks for the level, within the given game time.</summary>
	protected static bool StepUntilLevel(string level, float seconds = 10) {
		for (float t = 0; t < seconds; t += 0.02f) {
			Host.Step();
			if (Application.loadedLevelName == level) return true;
		}
		return false;
	}

	/// <summary>A level: MainCamera with mainCamera, the touch HUD and the loader, and the heroine standing on the floor.</summary>
	protected void Level(bool spawn = true, bool loader = true) {
		Host.Scene(() => {
			GameObject camera = Make("MainCamera", null, typeof(Camera));
			cam = camera.AddComponent<mainCamera>();
			cam.TriggerActivated = new int[4];
			cam.Effects = new[] { Make("Sparkle") };
			if (loader) {
				Scenes.Hud();
				Scenes.Loader();
			}
			if (spawn) Make("spawn").transform.position = new Vector3(5, 0, 5);
			Make("DieBlood", null, typeof(Renderer));
			heroine = Make("ActionHeroine", null, typeof(CharacterController), typeof(Animation), typeof(AudioSource));
			Host.Ground(heroine.GetComponent<CharacterController>(), true);
			control = heroine.AddComponent<RootMotionCharacterControlACTION>();
			control.myCamera = camera;
			control.Personnage = Make("Personnage").transform;
			control.Effets = Enumerable.Range(0, 10).Select(i => Make("Effet" + i)).ToArray();
			control.soundEffects = Enumerable.Range(0, 40).Select(i => new AudioClip()).ToArray();
			control.Feu = Make("Feu");
		});
	}

	/// <summary>A level with no spawn point, saved under this name for Mia in English; the loader's text.</summary>
	protected TextMesh SavedLevelWithoutSpawn(string level) {
		PlayerPrefs.SetInt("SETTINGS_Language", 1);
		PlayerPrefs.SetInt("CHARACTER_GENRE", 1);
		PlayerPrefs.SetString("SETTINGS_LEVEL", level);
		Level(spawn: false);
		Host.Step();
		return Find<TextMesh>("Text_loader");
	}

	/// <summary>The red dragon with its nav agent, weapon, fireball prefab, sounds and attack sphere.</summary>
	protected static DragonIA Dragon() {
		DragonIA dragon = null;
		Host.Scene(() => {
			GameObject body = Make("RedDragon", null, typeof(Animation), typeof(AudioSource), typeof(Rigidbody), typeof(NavMeshAgent));
			dragon = body.AddComponent<DragonIA>();
			dragon.meshAgent = body.GetComponent<NavMeshAgent>();
			dragon.arme = Make("UnPiege", body.transform);
			dragon.fireball = Make("Fireball");
			dragon.sons = new[] { new AudioClip(), new AudioClip(), new AudioClip() };
			dragon.attackSphere = Make("AttackSphere", body.transform, typeof(SphereCollider)).GetComponent<SphereCollider>();
		});
		return dragon;
	}
}
