// The red dragon: its moods, its sensors, its attacks and its death.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One long scenario takes the dragon through each state in turn, so each block depends on the
/// state the block before it left.
/// </summary>
public class DragonTests : SceneTest {
	[Fact]
	public void The_dragon_idles_patrols_avoids_chases_attacks_and_dies_after_two_blows() {
		DragonIA dragon = Dragon();
		GameObject chase = null, combat = null, ahead = null, body = null;
		// The sensor children are built inside Host.Scene, and each is pointed at the dragon
		// through sourceScript. Triggers on a child are later checked on the dragon's own fields.
		Host.Scene(() => {
			Transform t = dragon.transform;
			chase = Make("ChaseSphere", t);
			chase.AddComponent<DragonchaseSphere>().sourceScript = dragon;
			combat = Make("CombatSphere", t);
			combat.AddComponent<DragoncombatSphere>().sourceScript = dragon;
			ahead = Make("CollisionSphere", t);
			ahead.AddComponent<DragoncollisionSphere>().sourceScript = dragon;
			Make("BackSphere", t).AddComponent<DragoncollisionBackSphere>().sourceScript = dragon;
			Make("LeftSphere", t).AddComponent<DragoncollisionLeftSphere>().sourceScript = dragon;
			Make("RightSphere", t).AddComponent<DragoncollisionRightSphere>().sourceScript = dragon;
			body = Make("BodySphere", t);
			body.AddComponent<DragonCharacterSphere>().sourceScript = dragon;
		});
		// After one step the dragon must idle with two life points.
		Host.Step();
		Assert.True(dragon.animation.IsPlaying("Idle"));
		Assert.Equal(2, dragon.life);

		// Stepping stops once speed nears one unit a second, or after 3000 counted frames. A
		// dragon that never walks then fails the asserts below instead of hanging.
		int frames = 0;
		while (dragon.rigidbody.velocity.magnitude < 0.99f && frames++ < 3000) Host.Step();
		Assert.True(dragon.animation.IsPlaying("Walk_copyIdle"));
		// Walking speed is exactly one unit along the facing direction.
		Assert.Equal(dragon.transform.forward, dragon.rigidbody.velocity);

		float yaw = dragon.transform.eulerAngles.y;
		GameObject wall = Make("Wall");
		// A wall in the front sphere must turn the dragon and stop it within two steps. The Exit
		// below frees the path for the chase.
		Host.Trigger(ahead, wall);
		Host.Step();
		Host.Step();
		Assert.NotEqual(yaw, dragon.transform.eulerAngles.y);
		Assert.Equal(Vector3.zero, dragon.rigidbody.velocity);
		Host.Trigger(ahead, wall, "Exit");

		GameObject walker = Make("ActionHeroine");
		walker.transform.position = new Vector3(0, 0, -6);
		// Sounds are cleared so that Single sees only the chase cry, sons[0].
		var shots = Host.OneShots(dragon.audio);
		shots.Clear();
		Host.Trigger(chase, walker);
		Host.Step();
		Assert.Same(dragon.sons[0], shots.Single());
		Assert.True(dragon.animation.IsPlaying("Run_copyIdle"));
		// The attack sphere radius is 0.5 while chasing and 0.7 in combat.
		Assert.Equal(0.5f, dragon.attackSphere.radius);
		float distance = Vector3.Distance(dragon.transform.position, walker.transform.position);
		Host.Run(1);
		// One second of chasing must close the gap by more than one unit.
		Assert.True(Vector3.Distance(dragon.transform.position, walker.transform.position) < distance - 1);

		Host.Trigger(chase, walker, "Exit");
		Host.Step();
		// After the chase ends, the dragon must not come closer than where it gave up.
		Vector3 gaveUp = dragon.transform.position;
		Host.Run(1);
		Assert.True(Vector3.Distance(dragon.transform.position, walker.transform.position) >= Vector3.Distance(gaveUp, walker.transform.position));
		Assert.False(dragon.animation.IsPlaying("Run_copyIdle"));

		Host.Trigger(chase, walker);
		Host.Trigger(combat, walker);
		shots.Clear();
		Host.Step();
		Assert.Equal(0.7f, dragon.attackSphere.radius);
		Assert.Equal("Piege", dragon.arme.name);
		Assert.Contains(dragon.sons[2], shots);
		// The trap weapon stays armed about one second: Piege at the first step, UnPiege after
		// 1.05 s.
		Host.Run(1.05f);
		Assert.Equal("UnPiege", dragon.arme.name);
		// Ten more seconds leave room for a fireball child to appear.
		Host.Run(10);
		Assert.True(HasChild(dragon.gameObject, "Fireball(Clone)"));

		// A rock leaves life at 2, while a FireTrap takes it to 1 and plays Hit.
		Host.Trigger(body, Make("Rock"));
		Host.Step();
		Assert.Equal(2, dragon.life);
		Host.Trigger(body, Make("FireTrap"));
		Host.Step();
		Assert.Equal(1, dragon.life);
		Assert.True(dragon.animation.IsPlaying("Hit"));
		// After 2.1 s the player's weapon takes life from 1 to -1, a blow worth two, and Death
		// plays with the weapon disarmed.
		Host.Run(2.1f);
		Host.Trigger(body, Make("PlayerWeapon"));
		Host.Run(0.1f);
		Assert.Equal(-1, dragon.life);
		Assert.True(dragon.animation.IsPlaying("Death"));
		Assert.Equal("UnPiege", dragon.arme.name);
		// Once dead, the dragon must neither move nor rearm, even with the heroine in its combat
		// sphere.
		Vector3 dead = dragon.transform.position;
		Host.Trigger(combat, walker);
		Host.Run(3);
		Assert.Equal(dead, dragon.transform.position);
		Assert.Equal("UnPiege", dragon.arme.name);
	}
}
