// The heroine's controller with mainCamera: her moves, what hurts and kills her, and what pushes her.
using System.Linq;
using UnityEngine;
using Xunit;

public class HeroineTests : SceneTest {
	/// <summary>
	/// Holds the keys for the given seconds, releases them, then runs 0.1 s more. It returns the
	/// whole displacement, so movement in that tail counts too.
	/// </summary>
	Vector3 Walk(float seconds, params KeyCode[] keys) {
		Vector3 from = heroine.transform.position;
		Host.Hold(keys);
		Host.Run(seconds);
		Host.Release(keys);
		Host.Run(0.1f);
		return heroine.transform.position - from;
	}

	[Fact]
	public void Keys_walk_run_back_up_turn_strafe_and_jump_her_from_the_spawn_point() {
		// The prefs are set before Level() so the scene finds them when it starts.
		PlayerPrefs.SetInt("SETTINGS_CamSpeed", 1);
		PlayerPrefs.SetInt("SETTINGS_Quality", 5);
		Level();
		Host.Step();
		// The spawn point puts her at (5, 0, 5).
		Assert.Equal(new Vector3(5, 0, 5), heroine.transform.position);
		Assert.True(HasChild(heroine, "Effet0(Clone)"));

		Vector3 walk = Walk(1, KeyCode.UpArrow);
		// The ranges allow 10%: walking covers about 1 unit a second, running with LeftControl
		// about 2, and backing up about -1.
		Assert.InRange(walk.z, 0.9f, 1.1f);
		Assert.InRange(Walk(1, KeyCode.UpArrow, KeyCode.LeftControl).z, 1.8f, 2.2f);
		Assert.InRange(Walk(1, KeyCode.DownArrow).z, -1.1f, -0.9f);
		// Walking forward must not drift sideways, to three decimals.
		Assert.Equal(0, walk.x, 3);

		Walk(0.5f, KeyCode.RightArrow);
		// Half a second of RightArrow turns her near 60 degrees, about 120 a second. LeftArrow
		// undoes it, checked on both sides of the 0/360 wrap.
		Assert.InRange(heroine.transform.eulerAngles.y, 58, 62);
		Walk(0.5f, KeyCode.LeftArrow);
		Assert.True(heroine.transform.eulerAngles.y < 1 || heroine.transform.eulerAngles.y > 359);
		// The shift keys strafe more than 0.4 units in half a second: right with RightShift, left
		// with LeftShift.
		Assert.True(Walk(0.5f, KeyCode.RightShift).x > 0.4f);
		Assert.True(Walk(0.5f, KeyCode.LeftShift).x < -0.4f);

		Host.Press(KeyCode.Space);
		Host.Step();
		Assert.True(heroine.animation.IsPlaying("running_jump_1"));
		Host.Run(0.1f);
		Assert.True(heroine.transform.position.y > 0.1f);
	}

	[Fact]
	public void Footsteps_sound_by_floor_and_she_sighs_after_twenty_idle_seconds() {
		PlayerPrefs.SetInt("SETTINGS_Quality", 5);
		Level();
		Host.Step();
		var shots = Host.OneShots(heroine.audio);
		// A hit from below on Floor_Skull sets the floor, so steps must play a clip at index 21 to
		// 23 of soundEffects. After 20.5 idle seconds, a clip at index 9 to 15 must play.
		Host.Hit(heroine, Make("Floor_Skull"), Vector3.down);
		Walk(0.3f, KeyCode.UpArrow);
		Assert.Contains(shots, clip => System.Array.IndexOf(control.soundEffects, clip) is >= 21 and <= 23);
		shots.Clear();
		Host.Run(20.5f);
		Assert.Contains(shots, clip => System.Array.IndexOf(control.soundEffects, clip) is >= 9 and <= 15);
	}

	[Fact]
	public void Traps_hurt_her_while_she_has_hit_points_then_kill_her_and_she_comes_back_on_the_spawn() {
		Level();
		Host.Step();
		GameObject fire = Make("FireTrap");
		Host.Trigger(heroine, fire);
		// With her hit point left, the trap lowers Player_vie to 0 without killing her. A second
		// trap at 0 kills her.
		Assert.Equal(0, cam.Player_vie);
		Assert.True(heroine.animation.IsPlaying("hitFromBack"));
		Assert.Equal(0, cam.DeadPlayer);

		// Moving her away from the spawn shows that respawn brings her back to (5, 0, 5).
		heroine.transform.position = new Vector3(9, 0, 9);
		Make("Daylight Water");
		Host.Trigger(heroine, fire);
		Assert.Equal(1, cam.DeadPlayer);
		Assert.Equal("deadmeat", heroine.name);
		// Six seconds after death she must be back under her own name with one hit point, the
		// water object removed and the blood hidden.
		Host.Run(6);
		Assert.Equal(new Vector3(5, 0, 5), heroine.transform.position);
		Assert.Equal("ActionHeroine", heroine.name);
		Assert.Equal(0, cam.DeadPlayer);
		Assert.Equal(1, cam.Player_vie);
		Assert.Null(GameObject.Find("Daylight Water"));
		Assert.False(Find<Renderer>("DieBlood").enabled);
	}

	[Fact]
	public void Without_a_spawn_point_her_death_line_shows_and_the_saved_level_reloads() {
		TextMesh loaderText = SavedLevelWithoutSpawn("006_thestairofdeath");
		// Spikes under Floor_piege_trou kill outright: DeadPlayer turns 1 while Player_vie stays
		// 1. The spikes stay disarmed until the saved level reloads.
		GameObject spikes = Make("Piege", Make("Floor_piege_trou").transform);
		Host.Trigger(heroine, spikes);
		Assert.Equal(1, cam.Player_vie);
		Assert.Equal(1, cam.DeadPlayer);
		Assert.Equal("desarme", spikes.name);
		Assert.True(StepUntilLevel("006_thestairofdeath"));
		Assert.StartsWith("Opened, torn apparts", loaderText.text);
		Assert.Equal("Piege", spikes.name);
	}

	[Fact]
	public void Invulnerability_shields_her_long_falls_hurt_her_and_the_red_dragon_ends_the_game() {
		Level();
		Host.Step();
		// The flag is raised one step before the traps so it is in force when they hit. 10.1 s
		// later it must be back to 0.
		cam.Trigger_invulnerabilite = 1;
		Host.Step();
		Host.Trigger(heroine, Make("FireTrap"));
		Host.Trigger(heroine, Make("Piege", Make("Trap").transform));
		Assert.Equal(1, cam.Player_vie);
		Host.Run(10.1f);
		Assert.Equal(0, cam.Trigger_invulnerabilite);

		CharacterController body = heroine.GetComponent<CharacterController>();
		// A fall of 2.5 s leaves her hit points, while one of 3.2 s costs one.
		Host.Ground(body, false);
		Host.Run(2.5f);
		Host.Ground(body, true);
		Host.Run(0.1f);
		Assert.Equal(1, cam.Player_vie);
		Host.Ground(body, false);
		Host.Run(3.2f);
		Host.Ground(body, true);
		Host.Run(0.1f);
		Assert.Equal(0, cam.Player_vie);

		GameObject end = Make("TheEnd");
		// Spikes under RedDragon end the game: TheEnd rises to local y 0.3 and PlayerActive turns
		// 1.
		Host.Trigger(heroine, Make("Piege", Make("RedDragon").transform));
		Host.Run(0.2f);
		Assert.Equal(0.3f, end.transform.localPosition.y);
		Assert.Equal(1, cam.PlayerActive);
	}

	[Fact]
	public void Pressure_plates_hurt_her_on_entry_and_again_each_half_second_she_stays() {
		Level();
		Host.Step();
		// Entry costs one point of three and spawns Effet5. Forty stay steps must cost exactly one
		// more.
		cam.Player_vie = 3;
		GameObject plate = Make("PressurePlateArrows", Make("Plates").transform);
		Host.Trigger(heroine, plate);
		Assert.Equal(2, cam.Player_vie);
		Assert.NotNull(GameObject.Find("Effet5(Clone)"));
		for (int i = 0; i < 40; i++) {
			Host.Trigger(heroine, plate, "Stay");
			Host.Step();
		}
		Assert.Equal(1, cam.Player_vie);
		Assert.Equal("PressurePlateArrows", cam.CONTROL_LASTTRIGGER);
	}

	[Fact]
	public void Pushers_shove_her_while_she_is_inside_and_her_third_push_retires_a_block() {
		Level();
		Host.Step();
		GameObject pusher = Make("PousseurN");
		// The pusher moves her half a unit along z in 0.1 s, and once she exits she stays where it
		// left her.
		Host.Trigger(heroine, pusher);
		Host.Run(0.1f);
		Assert.Equal(5.5f, heroine.transform.position.z, 3);
		Host.Trigger(heroine, pusher, "Exit");
		Host.Run(0.1f);
		Assert.Equal(5.5f, heroine.transform.position.z, 3);

		// Velocity is zeroed before each hit so the check sees the push set 2.5 along z. A second
		// hit in the same window must not rename the block, and the 2.1 s wait opens the next
		// window. After three pushes the block sits on layer 2, Unity's built-in Ignore Raycast
		// layer.
		GameObject block = Make("Pushed0", null, typeof(Rigidbody));
		block.rigidbody.isKinematic = false;
		Host.Hold(KeyCode.UpArrow);
		Host.Run(0.1f);
		foreach (string name in new[] { "Pushed1", "Pushed2", "AlreadyPushed" }) {
			block.rigidbody.velocity = Vector3.zero;
			Host.Hit(heroine, block, new Vector3(0, 0, 1));
			Assert.Equal(name, block.name);
			Assert.Equal(new Vector3(0, 0, 2.5f), block.rigidbody.velocity);
			Host.Hit(heroine, block, new Vector3(0, 0, 1));
			Assert.Equal(name, block.name);
			Host.Run(2.1f);
		}
		Assert.Equal(2, block.layer);
	}
}
