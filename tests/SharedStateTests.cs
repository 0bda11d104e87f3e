// mainCamera's shared state, the switches' camera moves and the sensors whose fields were retyped.
using System.Linq;
using UnityEngine;
using Xunit;

public class SharedStateTests : SceneTest {
	[Fact]
	public void Each_potion_of_a_chest_plays_out_on_the_heroine_and_an_emptied_chest_gives_nothing() {
		Level();
		Host.Step();
		chestContent chest = Make("Chest_Prefab").AddComponent<chestContent>();

		chest.potion = 1;
		Host.Trigger(heroine, chest.gameObject);
		Host.Step();
		Assert.Equal(2, cam.Player_vie);
		Assert.True(HasChild(heroine, "Effet7(Clone)"));

		cam.breath = 120;
		chest.potion = 2;
		Host.Trigger(heroine, chest.gameObject);
		Host.Step();
		Assert.Equal(0, cam.breath);
		Assert.True(HasChild(heroine, "Effet8(Clone)"));

		chest.potion = 3;
		Host.Trigger(heroine, chest.gameObject);
		Host.Step();
		Assert.Equal(2, cam.Trigger_invulnerabilite);
		Assert.True(HasChild(heroine, "Effet9(Clone)"));

		// This child count is the baseline for the emptied chest, which must add no new clone.
		int effects = heroine.transform.Cast<Transform>().Count();
		Host.Trigger(heroine, chest.gameObject);
		Host.Step();
		Assert.Equal(0, chest.potion);
		Assert.Equal(2, cam.Player_vie);
		Assert.Equal(effects, heroine.transform.Cast<Transform>().Count());
	}

	[Fact]
	public void A_potion_spins_rises_or_sinks_with_its_sound_and_vanishes() {
		// Both potions share one pair of clips. The rising potion must play only sons[0] and the
		// sinking one only sons[1], each exactly once.
		potions rising = null, sinking = null;
		Host.Scene(() => {
			rising = Make("Potion", null, typeof(AudioSource)).AddComponent<potions>();
			rising.sons = new[] { new AudioClip(), new AudioClip() };
			rising.selfGrow = 2;
			sinking = Make("Potion", null, typeof(AudioSource)).AddComponent<potions>();
			sinking.sons = rising.sons;
			sinking.selfSunk = 2;
		});
		// After 1.5 s the riser has turned to 225 degrees about z and climbed above 0.5, while the
		// sinker is below -0.5. By 10.1 s in all, no object named Potion is left.
		Host.Run(1.5f);
		Assert.Equal(225, rising.transform.eulerAngles.z, 1);
		Assert.True(rising.transform.position.y > 0.5f);
		Assert.True(sinking.transform.position.y < -0.5f);
		Assert.Same(rising.sons[0], Host.OneShots(rising.audio).Single());
		Assert.Same(rising.sons[1], Host.OneShots(sinking.audio).Single());
		Host.Run(8.6f);
		Assert.Null(GameObject.Find("Potion"));
	}

	[Fact]
	public void Water_above_the_heroine_takes_her_breath_until_she_drowns_and_the_level_reloads() {
		// The loader text is fetched now so the same TextMesh can be read after the level is asked
		// for again.
		TextMesh loaderText = SavedLevelWithoutSpawn("007_smokeonthewater");
		// Water at height 1 is above the heroine on the floor, so each step adds one to breath: if
		// breath is 5, the next step makes it 6.
		Make("Daylight Water").transform.position = new Vector3(0, 1, 0);
		Host.Step();
		int breath = cam.breath;
		Host.Step();
		Assert.Equal(breath + 1, cam.breath);
		Assert.Equal(1, cam.waterFound);

		// Within 4 s breath runs out. DeadPlayer becomes 1, the heroine is renamed deadmeat, and
		// the saved level is asked for with the English drowning text.
		Host.Run(4);
		Assert.Equal(1, cam.DeadPlayer);
		Assert.Equal("deadmeat", heroine.name);
		Assert.True(StepUntilLevel("007_smokeonthewater"));
		Assert.StartsWith("Blub Blub Blub", loaderText.text);
	}

	[Fact]
	public void The_tutorial_skeleton_talks_dies_on_a_tap_and_hands_back_to_the_main_camera() {
		Level();
		npcTurn npc = null;
		Host.Scene(() => {
			Make("Talk", null, typeof(Renderer), typeof(infoActivation));
			Make("Push", null, typeof(Renderer), typeof(infoActivation));
			GameObject vincentCamera = Make("VincentCamera", null, typeof(Camera));
			vincentCamera.camera.enabled = false;
			vincentCamera.transform.rotation = Quaternion.Euler(10, 200, 0);
			GameObject skeleton = Make("skeleton", null, typeof(Animation), typeof(skeletondie));
			npc = Make("npc", null, typeof(AudioSource)).AddComponent<npcTurn>();
			npc.skeleton = skeleton;
			npc.TalkWindow = Make("TalkWindow");
			npc.TalkWindow.transform.localPosition = new Vector3(0, -150, 0);
			npc.explode = Make("Explosion");
			npc.thisCameraCam = Find<Camera>("VincentCamera");
			npc.globalCameraCam = cam.camera;
			npc.triggersLights = Make("Lights", null, typeof(Light)).light;
			npc.triggersLights.intensity = 0;
			npc.effetsSon = new[] { new AudioClip(), new AudioClip() };
		});
		Host.Step();
		// When the heroine enters the npc, by 1.1 s the Talk sign is at state 3 and the window has
		// risen from -150 to 0. The view also moves from the main camera to the npc's own camera.
		Host.Trigger(npc.gameObject, heroine);
		Host.Run(1.1f);
		Assert.Equal(3, Find<infoActivation>("Talk").Activated);
		Assert.Equal(0, npc.TalkWindow.transform.localPosition.y);
		Assert.True(npc.thisCameraCam.enabled);
		Assert.False(cam.camera.enabled);

		// A tap on nothing ends the talk. By 4.2 s the window is back at -150 and the skeleton's
		// isDead is 2. The npc camera faces its starting Euler(10, 200, 0), the lights are at 0.4,
		// the main camera is back on and the Push sign is lit.
		EasyTouch.SimpleTap(null);
		Host.Run(4.2f);
		Assert.Equal(-150, npc.TalkWindow.transform.localPosition.y);
		Assert.Equal(2, npc.skeleton.GetComponent<skeletondie>().isDead);
		Assert.True(Vector3.Distance(Quaternion.Euler(10, 200, 0) * Vector3.forward, npc.thisCameraCam.transform.forward) < 0.01f);
		Assert.Equal(0.4f, npc.triggersLights.intensity);
		Assert.True(cam.camera.enabled);
		Assert.False(npc.thisCameraCam.enabled);
		Assert.Equal(1, Find<infoActivation>("Push").Activated);
		Assert.Null(GameObject.Find("Explosion(Clone)"));
	}

	[Fact]
	public void A_block_on_its_switch_opens_the_door_lets_the_water_in_and_brings_the_camera_back() {
		Level();
		pushObject block = null;
		pushFalsePush falseBlock = null;
		Host.Scene(() => {
			Make("Flee", null, typeof(Renderer), typeof(infoActivation));
			Make("Door_1", null, typeof(Animation), typeof(AudioSource));
			Make("Door_1_light", null, typeof(Light)).light.intensity = 0;
			Make("Door_1_camera", null, typeof(Camera)).camera.enabled = false;
			block = Make("PushedBlock", null, typeof(AudioSource)).AddComponent<pushObject>();
			block.activateWater = 1;
			block.water = Make("Water");
			falseBlock = Make("FalseBlock", null, typeof(AudioSource)).AddComponent<pushFalsePush>();
		});
		Host.Step();
		GameObject trigger = Make("Trigger_1");
		// Right on entry, before any step, slot 1 of TriggerActivated is 1. The block is also
		// renamed AlreadyPushed, plays its sound, and the switch sinks to y -100.
		Host.Trigger(block.gameObject, trigger);
		Assert.Equal(1, cam.TriggerActivated[1]);
		Assert.Equal("AlreadyPushed", block.name);
		Assert.True(block.audio.isPlaying);
		Assert.Equal(-100, trigger.transform.localPosition.y);

		// Timeline from the push: by 1.1 s the door light is at 1.8, the door opens with its sound
		// and the door camera takes over. By 2.1 s the opening has ended, by 3.1 s the main camera
		// is back, by 3.7 s Daylight Water exists, and by 4.1 s Flee is lit.
		Host.Run(1.1f);
		Assert.Equal(2, cam.TriggerActivated[1]);
		Assert.Equal(1.8f, Find<Light>("Door_1_light").intensity);
		Assert.True(GameObject.Find("Door_1").animation.IsPlaying("Door_Open"));
		Assert.True(GameObject.Find("Door_1").audio.isPlaying);
		Assert.True(Find<Camera>("Door_1_camera").enabled);
		Assert.False(cam.camera.enabled);
		Host.Run(1.0f);
		Assert.False(GameObject.Find("Door_1").animation.IsPlaying("Door_Open"));
		Host.Run(1.0f);
		Assert.True(cam.camera.enabled);
		Assert.False(Find<Camera>("Door_1_camera").enabled);
		Host.Run(0.6f);
		Assert.NotNull(GameObject.Find("Daylight Water"));
		Assert.Equal(1, cam.waterFound);
		Host.Run(0.4f);
		Assert.Equal(1, Find<infoActivation>("Flee").Activated);

		// The false block plays its sound on Trigger_2 but leaves slot 2 at 0 and keeps its name.
		Host.Trigger(falseBlock.gameObject, Make("Trigger_2"));
		Host.Run(3);
		Assert.True(falseBlock.audio.isPlaying);
		Assert.Equal(0, cam.TriggerActivated[2]);
		Assert.Equal("FalseBlock", falseBlock.name);
	}

	[Fact]
	public void A_spike_detector_runs_its_trap_while_the_heroine_is_inside() {
		// The floor and wall detectors drive the same trap. Host.Reset gives each variant a fresh
		// scene.
		foreach (bool floor in new[] { true, false }) {
			Host.Reset();
			trappe_wall_pusher_trap trap = null;
			GameObject sensor = null;
			Host.Scene(() => {
				trap = Scenes.SpikeTrap("Spikes");
				sensor = Make("Detector");
				if (floor) sensor.AddComponent<detectPlayer_trap_piques_floor>().PiegeScript = trap;
				else sensor.AddComponent<detectPlayer_trap_piques_wall>().PiegeScript = trap;
			});
			GameObject walker = Make("ActionHeroine");
			Host.Run(0.5f);
			Assert.Equal(4, trap.etat);
			Assert.Equal(-0.8f, trap.Go_Piege.localPosition.x);

			// On entry the trap is renamed BackMove and its spikes leave -0.8. On exit it goes
			// back to state 4, with the spikes held where they stopped.
			Host.Trigger(sensor, walker);
			Host.Run(0.2f);
			Assert.Equal("BackMove", trap.name);
			Assert.True(trap.Go_Piege.localPosition.x > -0.8f);

			Host.Trigger(sensor, walker, "Exit");
			float x = trap.Go_Piege.localPosition.x;
			Host.Run(1);
			Assert.Equal(4, trap.etat);
			Assert.Equal(x, trap.Go_Piege.localPosition.x);
		}
	}

	[Fact]
	public void A_trap_touching_the_dragons_character_sphere_costs_it_a_life() {
		// A Piege leaves the dragon at life 1, and a Rock leaves it at 1 even after 2.5 s.
		DragonIA dragon = Dragon();
		CharacterSphere sphere = null;
		Host.Scene(() => {
			sphere = Make("CharacterSphere", dragon.transform).AddComponent<CharacterSphere>();
			sphere.sourceScript = dragon;
		});
		Host.Step();
		Host.Trigger(sphere.gameObject, Make("Piege"));
		Host.Step();
		Assert.Equal(1, dragon.life);
		Host.Trigger(sphere.gameObject, Make("Rock"));
		Host.Run(2.5f);
		Assert.Equal(1, dragon.life);
	}
}
