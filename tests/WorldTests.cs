// The world: traps, the dragon, props and sounds, and the cameras.
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : SceneTest {
	[Fact]
	public void The_wall_pusher_cycles_on_its_own_or_strikes_once_when_its_trigger_fires() {
		trappe_wall_pusher_trap trap = null;
		Host.Scene(() => {
			trap = Scenes.SpikeTrap("Pusher");
			trap.SETUP_TriggerActivate = 0;
		});
		// The OneShots result is read at two points later, so it gathers every clip played over
		// the whole run.
		var shots = Host.OneShots(trap.audio);
		Host.Run(2.1f);
		Assert.Equal("BackMove", trap.name);
		Assert.Same(trap.effetsSon[0], shots.Single());
		Host.Run(0.5f);
		Assert.Equal(0.88f, trap.Go_Piege.localPosition.x);
		Host.Run(2.1f);
		Assert.Equal("Pusher", trap.name);
		Assert.Same(trap.effetsSon[1], shots.Last());
		Host.Run(0.5f);
		Assert.Equal(-0.8f, trap.Go_Piege.localPosition.x);
		Assert.Equal(0, trap.etat);

		Host.Reset();
		trappe_wall_pusher_trigger trigger = null;
		Host.Scene(() => {
			trap = Scenes.SpikeTrap("Pusher");
			trigger = Make("PusherTrigger", null, typeof(AudioSource)).AddComponent<trappe_wall_pusher_trigger>();
			trigger.JS_piege = trap;
		});
		// With a trigger attached, the trap waits in state 4 and a Rock does nothing. The heroine
		// or a Piege plays the trigger's sound and causes one strike: out at 0.88 after 0.5 s, and
		// home at -0.8 in state 4 by 3.1 s.
		Host.Run(1);
		Host.Trigger(trigger.gameObject, Make("Rock"));
		Host.Run(0.5f);
		Assert.Equal(4, trap.etat);
		Assert.Equal(-0.8f, trap.Go_Piege.localPosition.x);
		foreach (string striker in new[] { "ActionHeroine", "Piege" }) {
			Host.Trigger(trigger.gameObject, Make(striker));
			Assert.True(trigger.audio.isPlaying);
			Host.Run(0.5f);
			Assert.Equal(0.88f, trap.Go_Piege.localPosition.x);
			Host.Run(2.6f);
			Assert.Equal(-0.8f, trap.Go_Piege.localPosition.x);
			Assert.Equal(4, trap.etat);
			// Stopping the sound makes the next striker's isPlaying check reflect only its own
			// entry.
			trigger.audio.Stop();
		}
	}

	[Fact]
	public void A_rotating_wall_waits_then_turns_or_slides_to_its_end_and_back_harmful_while_it_moves() {
		rotatingWall turner = null, slider = null;
		Host.Scene(() => {
			turner = Make("Turner", null, typeof(AudioSource), typeof(Collider)).AddComponent<rotatingWall>();
			turner.rotationY = 90;
			slider = Make("Slider", null, typeof(AudioSource), typeof(Collider)).AddComponent<rotatingWall>();
			slider.moveX = 2;
		});
		// Both walls stay still for about 3 s. At 2.9 s the turner is solid and named Moving_Wall;
		// by 3.1 s it is named Piege, has a trigger collider and plays its sound.
		Host.Run(2.9f);
		Assert.Equal("Moving_Wall", turner.name);
		Assert.False(turner.collider.isTrigger);
		Host.Run(0.2f);
		Assert.Equal("Piege", turner.name);
		Assert.True(turner.collider.isTrigger);
		Assert.True(turner.audio.isPlaying);
		// By 5.1 s the turner stands at 90 degrees, the slider is at x 2 and the turner is
		// Moving_Wall again. By 10.2 s both are back at 0.
		Host.Run(2.0f);
		Assert.Equal(90, turner.transform.eulerAngles.y, 1);
		Assert.Equal(2, slider.transform.localPosition.x, 3);
		Assert.Equal("Moving_Wall", turner.name);
		Host.Run(5.1f);
		// Euler angles wrap, so a turn back to zero can read just under 360.
		Assert.True(turner.transform.eulerAngles.y < 0.1f || turner.transform.eulerAngles.y > 359.9f);
		Assert.Equal(0, slider.transform.localPosition.x, 3);
	}

	[Fact]
	public void Water_rises_with_the_hurry_music_and_the_sound_props_follow_the_heroine_and_the_settings() {
		// These saved settings give the torch a volume of 0.25, unmuted. The rerun at quality 4
		// mutes the torch, and Tlaloc makes no effet child there.
		PlayerPrefs.SetFloat("SETTINGS_Sound", 0.25f);
		PlayerPrefs.SetInt("SETTINGS_Quality", 5);
		daylightwater water = null;
		playArea area = null;
		playTlaloc tlaloc = null;
		gestionSon sound = null;
		Host.Scene(() => {
			Make("Musique", null, typeof(AudioSource));
			water = Make("Daylight Water", null, typeof(AudioSource)).AddComponent<daylightwater>();
			water.hurry = new AudioClip();
			water.transform.position = new Vector3(0, 0.7f, 0);
			area = Make("Area", null, typeof(AudioSource)).AddComponent<playArea>();
			tlaloc = Make("Tlaloc", null, typeof(AudioSource)).AddComponent<playTlaloc>();
			tlaloc.effect = Make("Rain");
			sound = Make("Torch", null, typeof(AudioSource)).AddComponent<gestionSon>();
		});
		// The first step switches Musique to the water's hurry clip. The water then rises from 0.7
		// to 0.8 by 3 s and to 0.9 by 7 s, where it stays.
		Host.Step();
		AudioSource music = Find<AudioSource>("Musique");
		Assert.Same(water.hurry, music.clip);
		Assert.True(music.isPlaying && water.audio.isPlaying);
		Host.Run(3);
		Assert.Equal(0.8f, water.transform.position.y, 2);
		Host.Run(4);
		Assert.Equal(0.9f, water.transform.position.y, 2);
		float top = water.transform.position.y;
		Host.Run(1);
		Assert.Equal(top, water.transform.position.y);
		Assert.Equal(0.25f, sound.audio.volume);
		Assert.False(sound.audio.mute);

		GameObject walker = Make("ActionHeroine");
		// Only the heroine starts the area and Tlaloc sounds, and each plays once: after the sound
		// is stopped, a second entry leaves it silent. Tlaloc ends with exactly one effet child,
		// and 22 s later the area object is gone.
		Host.Trigger(area.gameObject, Make("Rock"));
		Assert.False(area.audio.isPlaying);
		foreach (MonoBehaviour player in new MonoBehaviour[] { area, tlaloc }) {
			Host.Trigger(player.gameObject, walker);
			Assert.True(player.audio.isPlaying);
			player.audio.Stop();
			Host.Trigger(player.gameObject, walker);
			Assert.False(player.audio.isPlaying);
		}
		Assert.Single(tlaloc.transform.Cast<Transform>(), t => t.name == "effet");
		Host.Run(22);
		Assert.Null(GameObject.Find("Area"));

		Host.Reset();
		PlayerPrefs.SetInt("SETTINGS_Quality", 4);
		Host.Scene(() => {
			tlaloc = Make("Tlaloc", null, typeof(AudioSource)).AddComponent<playTlaloc>();
			tlaloc.effect = Make("Rain");
			sound = Make("Torch", null, typeof(AudioSource)).AddComponent<gestionSon>();
		});
		Host.Step();
		Host.Trigger(tlaloc.gameObject, Make("ActionHeroine"));
		Assert.True(tlaloc.audio.isPlaying);
		Assert.False(HasChild(tlaloc.gameObject, "effet"));
		Assert.True(sound.audio.mute);
	}

	[Fact]
	public void Rats_flee_walls_show_near_the_camera_and_decor_turns_scales_and_spins() {
		rat rodent = null;
		clipping clip = null;
		SM_randomRotation turned = null;
		SM_randomScale scaled = null;
		SM_rotateThis spinner = null, worldSpinner = null;
		detectGround ground = null;
		Host.Scene(() => {
			GameObject rats = Make("Rats", null, typeof(CharacterController), typeof(Animation));
			rodent = Make("RatSense", rats.transform, typeof(AudioSource)).AddComponent<rat>();
			clip = Make("CameraClip").AddComponent<clipping>();
			turned = Make("Bones").AddComponent<SM_randomRotation>();
			scaled = Make("Plant").AddComponent<SM_randomScale>();
			spinner = Make("Gem").AddComponent<SM_rotateThis>();
			worldSpinner = Make("Coin").AddComponent<SM_rotateThis>();
			worldSpinner.local = false;
			worldSpinner.rotationSpeedX = 0;
			worldSpinner.rotationSpeedY = 90;
			Make("Guard", null, typeof(Animation), typeof(charIdle));
			ground = Make("Feet").AddComponent<detectGround>();
		});
		// Console output goes to a buffer so the init and floor enter and exit lines can be
		// checked. The finally block restores the old writer even when an assert throws.
		System.IO.TextWriter console = System.Console.Out;
		System.IO.StringWriter log = new System.IO.StringWriter();
		System.Console.SetOut(log);
		try {
			Host.Run(0.5f);
			// After 0.5 s the coin, set to 90 degrees per second about world y, reads 45 (90 ×
			// 0.5). The gem reaches 45 about x with its defaults, and the plant's x and z scale
			// match and lie between 1 and 2.
			Assert.NotEqual(new Vector3(0, 0, 0), turned.transform.eulerAngles);
			Vector3 scale = scaled.transform.localScale;
			Assert.InRange(scale.x, 1, 2);
			Assert.Equal(scale.x, scale.z);
			Assert.Equal(45, spinner.transform.eulerAngles.x, 1);
			Assert.Equal(45, worldSpinner.transform.eulerAngles.y, 1);
			AnimationState idle = GameObject.Find("Guard").animation["idle"];
			Assert.True(GameObject.Find("Guard").animation.IsPlaying("idle") && idle.wrapMode == WrapMode.Loop);
			// For contactFloor, stone collision entry gives 4 and exit 6, and wood trigger entry
			// gives 1 and exit 3. For the same floor, each exit reads two above its entry.
			Host.Collide(ground.gameObject, Make("Floor_Stone_1"));
			Assert.Equal(4, ground.contactFloor);
			Host.Collide(ground.gameObject, Make("Floor_Stone_1"), "Exit");
			Assert.Equal(6, ground.contactFloor);
			Host.Trigger(ground.gameObject, Make("Floor_Wood_2"));
			Assert.Equal(1, ground.contactFloor);
			Host.Trigger(ground.gameObject, Make("Floor_Wood_2"), "Exit");
			Assert.Equal(3, ground.contactFloor);
		} finally {
			System.Console.SetOut(console);
		}
		Assert.Contains("init", log.ToString());
		Assert.Contains("+Floor_Stone_1", log.ToString());
		Assert.Contains("-Floor_Stone_1", log.ToString());

		GameObject rats = rodent.transform.parent.gameObject;
		Vector3 nest = rats.transform.position;
		// The heroine startles the rats: the sense plays its sound and the parent plays move.
		// After 1 s the parent is 5 units from its nest, and by 5.1 s the Rats object is gone.
		Host.Trigger(rodent.gameObject, Make("ActionHeroine"));
		Assert.True(rodent.audio.isPlaying);
		Assert.True(rats.animation.IsPlaying("move"));
		Host.Run(1);
		Assert.Equal(5, Vector3.Distance(nest, rats.transform.position), 1);
		Host.Run(4.1f);
		Assert.Null(GameObject.Find("Rats"));

		GameObject wall = Make("Wall_0_Prefab", null, typeof(Renderer)), other = Make("Chest", null, typeof(Renderer));
		wall.renderer.enabled = other.renderer.enabled = false;
		// Only the wall prefab is shown while inside the clipping trigger. Chest stays hidden, and
		// leaving hides the wall again.
		Host.Trigger(clip.gameObject, wall);
		Host.Trigger(clip.gameObject, other);
		Assert.True(wall.renderer.enabled);
		Assert.False(other.renderer.enabled);
		Host.Trigger(clip.gameObject, wall, "Exit");
		Assert.False(wall.renderer.enabled);

	}

	[Fact]
	public void Smooth_follow_ends_behind_its_target_and_smooth_look_at_turns_toward_its_target() {
		Transform target = Make("Target").transform;
		target.position = new Vector3(3, 1, 4);
		SmoothFollow follow = Make("FollowCamera").AddComponent<SmoothFollow>();
		follow.target = target;
		follow.transform.position = new Vector3(-20, 30, 40);
		SmoothLookAt eased = Make("EasedCamera", null, typeof(Rigidbody)).AddComponent<SmoothLookAt>();
		SmoothLookAt snap = Make("SnapCamera").AddComponent<SmoothLookAt>();
		eased.target = snap.target = target;
		snap.smooth = false;

		Host.Step();
		Assert.True(eased.rigidbody.freezeRotation);
		// The forward checks use the target's position normalized, treating the cameras as
		// standing at the origin. The snapping camera faces the target after one step, but the
		// eased camera takes until 5 s.
		Vector3 toTarget = target.position.normalized;
		Assert.Equal(0, Vector3.Distance(toTarget, snap.transform.forward), 3);
		Assert.True(Vector3.Distance(toTarget, eased.transform.forward) > 0.1f);
		Host.Run(5);
		Assert.Equal(0, Vector3.Distance(toTarget, eased.transform.forward), 3);
		// SmoothFollow ends at (3, 6, -6), which is the target's (3, 1, 4) raised 5 and moved 10
		// back on z, facing the target.
		Assert.Equal(0, Vector3.Distance(new Vector3(3, 6, -6), follow.transform.position), 2);
		Assert.Equal(0, Vector3.Distance((target.position - follow.transform.position).normalized, follow.transform.forward), 3);
	}
}
