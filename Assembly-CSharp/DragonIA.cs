/*
 * Runs the dragon as a state machine keyed on actionMode: idle (0), patrol (1), chase (2), attack
 * (3), dead (5), hit (7) and close-in chase (8). Sensor scripts write the Hit_Enter and Hit_Exit
 * fields during physics callbacks. Update reads those fields and runs its transition checks in a
 * fixed order, so a later check overrides an earlier one in the same frame, then calls the
 * behaviour for the final mode. LateUpdate clears every Exit field, so each one is a one-frame
 * signal. Coroutines handle hit recovery and the one-second window in which arme is named Piege.
 */
using System;

using System.Collections;
[Serializable]
public class DragonIA : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Zero is replaced by 3 at Start. Every 2 levels take one second off the attack cooldown
	/// computed in attackMode.
	/// </summary>
	public int levelChar;

	/// <summary>
	/// Hits left. Start sets it to 2 and getHit lowers it. At 0 Update runs the death branch, which
	/// stores -1 so that branch never runs again.
	/// </summary>
	public int life;

	public UnityEngine.NavMeshAgent meshAgent;

	public UnityEngine.GameObject arme;

	public UnityEngine.GameObject fireball;
	private int actionMode;
	/// <summary>
	/// Seconds spent in idle or patrol since the last switch between them; most transitions reset
	/// it.
	/// </summary>
	private float timerAction;
	/// <summary>
	/// Seconds left before the next attack may start; attackMode counts it down.
	/// </summary>
	private float timerAttack;
	/// <summary>
	/// Seconds walked on the current heading, compared with subActionNextChange to decide when to
	/// pick a new random heading.
	/// </summary>
	private float subAction;
	private float subActionNextChange;
	private int actionChangeTimer;
	/// <summary>
	/// Cooldown after an obstacle turn. It is set to 1 and counted down, and a new avoidance turn
	/// waits until it drops below 0.2, which takes about 0.8 seconds.
	/// </summary>
	private float tryTime;
	/// <summary>
	/// Current yaw in whole degrees as tracked by rotateChar; destinationDirection is the yaw being
	/// turned toward.
	/// </summary>
	private int actualDirection;
	private int destinationDirection;
	/// <summary>
	/// 1 while rotateChar is still stepping toward destinationDirection, 0 once the yaw is within 3
	/// degrees of it.
	/// </summary>
	private int turning;
	/// <summary>
	/// Set only in charSeek, from the chase sensor. attackMode uses it to place fireballs, so the
	/// fireball branch needs an earlier chase.
	/// </summary>
	private UnityEngine.GameObject playerGO;

	/// <summary>
	/// Index 0 plays when a chase starts and on some attacks, index 1 with each fireball, and index
	/// 2 with every attack.
	/// </summary>
	public UnityEngine.AudioClip[] sons;

	/// <summary>
	/// Its radius is set to 0.5 while chasing and 0.7 while attacking.
	/// </summary>
	public UnityEngine.SphereCollider attackSphere;
	/// <summary>
	/// An Enter field holds the object currently touching that sensor, or null. An Exit field holds
	/// the object that left during this frame and is cleared in LateUpdate.
	/// </summary>
	public UnityEngine.GameObject characterHit_Enter;
	public UnityEngine.GameObject characterHit_Exit;
	public UnityEngine.GameObject combatHit_Enter;
	public UnityEngine.GameObject combatHit_Exit;
	public UnityEngine.GameObject chaseHit_Enter;

	public UnityEngine.GameObject chaseHit_Exit;

	public UnityEngine.GameObject collisionHit_Enter;

	public UnityEngine.GameObject collisionHit_Exit;

	public UnityEngine.GameObject collisionLeftHit_Enter;

	public UnityEngine.GameObject collisionLeftHit_Exit;

	public UnityEngine.GameObject collisionRightHit_Enter;

	public UnityEngine.GameObject collisionRightHit_Exit;

	public UnityEngine.GameObject collisionBackHit_Enter;

	public UnityEngine.GameObject collisionBackHit_Exit;

	public DragonIA()
	{
	}
	
	public virtual void Start()
	{
		this.actionMode = 0;
		this.timerAction = 0;
		this.subAction = 0;
		// Whole seconds on one patrol heading; for example, a random value of 0.42 gives
		// floor(2.1) + 5 = 7.
		this.subActionNextChange = UnityEngine.Mathf.Floor(UnityEngine.Random.value * 5) + 5;
		// Idle and patrol last at least 3 seconds before a switch between them can be rolled.
		this.actionChangeTimer = 3;
		this.tryTime = 0;
		this.turning = 0;
		this.life = 2;
		if (this.levelChar == 0)
		{
			this.levelChar = 3;
		}
		this.timerAttack = 0;
		// Idle, walk and run loop on layer 0, so a crossfade between them stops the one left, and
		// the one-shot attack, hit and death clips sit on layer 3. Under legacy animation the higher
		// layer wins, so these one-shot clips play over the movement loops.
		UnityEngine.AnimationState idleState = this.animation["Idle"];
		idleState.layer = 0;
		idleState.wrapMode = UnityEngine.WrapMode.Loop;
		UnityEngine.AnimationState walkState = this.animation["Walk_copyIdle"];
		walkState.layer = 0;
		walkState.wrapMode = UnityEngine.WrapMode.Loop;
		UnityEngine.AnimationState runState = this.animation["Run_copyIdle"];
		runState.layer = 0;
		runState.wrapMode = UnityEngine.WrapMode.Loop;
		UnityEngine.AnimationState attack1State = this.animation["Attack_001"];
		attack1State.layer = 3;
		attack1State.wrapMode = UnityEngine.WrapMode.Once;
		UnityEngine.AnimationState attack2State = this.animation["Attack_002"];
		attack2State.layer = 3;
		attack2State.wrapMode = UnityEngine.WrapMode.Once;
		UnityEngine.AnimationState hitState = this.animation["Hit"];
		hitState.layer = 3;
		hitState.wrapMode = UnityEngine.WrapMode.Once;
		UnityEngine.AnimationState deathState = this.animation["Death"];
		deathState.layer = 3;
		deathState.wrapMode = UnityEngine.WrapMode.Once;
		this.animation.Play("Idle");
		this.transform.rotation = UnityEngine.Quaternion.AngleAxis(UnityEngine.Mathf.Floor(UnityEngine.Random.value * 360), UnityEngine.Vector3.up);
	}
	
	public virtual void Update()
	{
		// Death runs once. Storing -1 in life means neither branch matches afterwards, so Update
		// does nothing more. arme is renamed UnPiege.
		if (this.life == 0)
		{
			this.meshAgent.Stop();
			this.actionMode = 5;
			this.animation.CrossFade("Death", 0.1f);
			this.arme.name = "UnPiege";
			this.timerAction = 0;
			this.tryTime = 0;
			this.subAction = 0;
			this.life = -1;
		} else if (this.life > 0)
		{
			if (this.characterHit_Enter != null)
			{
				// A hit counts when the character sensor reports an object named Piege, FireTrap
				// or PlayerWeapon. getHit clears characterHit_Enter at once, so one contact starts
				// only one coroutine.
				if (this.characterHit_Enter.name == "Piege" || this.characterHit_Enter.name == "FireTrap" || this.characterHit_Enter.name == "PlayerWeapon")
				{
					this.StartCoroutine(this.getHit());
				}
			}
			if (this.actionMode == 0 || this.actionMode == 1)
			{
				this.timerAction += UnityEngine.Time.deltaTime;
				// Once actionChangeTimer seconds have passed in idle or patrol, each frame has a 2
				// percent chance of switching between them. At 60 frames per second that adds
				// under a second on average.
				if (!(this.timerAction <= this.actionChangeTimer))
				{
					int roll = (int)UnityEngine.Mathf.Floor(UnityEngine.Random.value * 100);
					if (roll < 2)
					{
						if (this.actionMode == 0)
						{
							this.meshAgent.Stop();
							this.animation.Stop();
							this.animation.Play("Walk_copyIdle");
							// Going from idle to patrol picks a random heading from 0 to 359 and
							// starts turning toward it.
							this.destinationDirection = (int)UnityEngine.Mathf.Floor(UnityEngine.Random.value * 360);
							this.rotateChar();
							this.actionMode = 1;
						} else {
							this.meshAgent.Stop();
							this.animation.Stop();
							this.animation.Play("Idle");
							this.actionMode = 0;
						}
						this.timerAction = 0;
						this.subAction = 0;
					}
				}
			}
			// The chase sensor reporting the heroine starts a chase from any mode other than 2, 3,
			// 4 and 8. The turn state is reset and destinationDirection is set to actualDirection,
			// so no patrol turn resumes.
			if (this.chaseHit_Enter != null && this.actionMode != 3 && this.actionMode != 4 && this.actionMode != 2 && this.actionMode != 8)
			{
				this.attackSphere.radius = 0.5f;
				this.rigidbody.velocity = this.transform.forward * 1;
				this.actionMode = 2;
				this.audio.PlayOneShot(this.sons[0]);
				this.animation.CrossFade("Run_copyIdle", 0.2f);
				this.tryTime = 0;
				this.timerAction = 0;
				this.subAction = 0;
				this.turning = 0;
				this.destinationDirection = this.actualDirection;
				this.transform.rotation = UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.up);
			}
			if (this.actionMode == 2 || this.actionMode == 8)
			{
				// The chase ends when the heroine has left the chase sensor, either because Enter
				// is null or because Exit was set this frame. The dragon then drops back to patrol
				// at zero velocity.
				if (this.chaseHit_Enter == null || this.chaseHit_Exit != null)
				{
					this.actionMode = 1;
					this.timerAction = 0;
					this.subAction = 0;
					this.animation.CrossFade("Idle", 0.2f);
					this.rigidbody.velocity = new UnityEngine.Vector3(0, 0, 0);
					this.meshAgent.Stop();
				}
			}
			// The combat sensor reporting the heroine switches to attack. timerAttack is not
			// reset, so a cooldown that is already running still applies.
			if (this.combatHit_Enter != null && this.combatHit_Enter.name == "ActionHeroine" && this.actionMode != 3)
			{
				this.attackSphere.radius = 0.7f;
				this.actionMode = 3;
				this.timerAction = 0;
				this.tryTime = 0;
				this.subAction = 0;
				this.animation.CrossFade("Idle", 0.2f);
				this.rigidbody.velocity = new UnityEngine.Vector3(0, 0, 0);
				this.meshAgent.Stop();
			}
			// When the heroine leaves combat range, the dragon runs straight after her in mode 8
			// instead of starting a nav-mesh chase.
			if (this.actionMode == 3 && this.combatHit_Enter == null)
			{
				this.attackSphere.radius = 0.5f;
				this.rigidbody.velocity = this.transform.forward * 1;
				this.actionMode = 8;
				this.animation.CrossFade("Run_copyIdle", 0.2f);
				this.tryTime = 0;
				this.timerAction = 0;
				this.subAction = 0;
			}
			// A combat contact named deadmeat puts the dragon in mode 2, standing still. charSeek
			// then acts only if the chase sensor still reports ActionHeroine.
			if (this.combatHit_Enter != null && this.combatHit_Enter.name == "deadmeat")
			{
				this.actionMode = 2;
				this.timerAction = 0;
				this.tryTime = 0;
				this.subAction = 0;
				this.animation.CrossFade("Idle", 0.2f);
				this.rigidbody.velocity = new UnityEngine.Vector3(0, 0, 0);
				this.meshAgent.Stop();
			}
			// The dispatch runs after all transitions, so it sees this frame's final mode. Modes 5
			// and 7 have no behaviour here.
			if (this.actionMode == 0)
			{
				this.charIdle();
			} else if (this.actionMode == 1)
			{
				this.charPatrol();
			} else if (this.actionMode == 2)
			{
				this.charSeek();
			} else if (this.actionMode == 3)
			{
				this.attackMode();
			} else if (this.actionMode == 8)
			{
				this.charSeek();
			}
		}
	}
	
	public virtual IEnumerator delayedActionMode(int myActionMode)
	{
		yield return new UnityEngine.WaitForSeconds(0.5f);
		this.actionMode = myActionMode;
		this.timerAction = 0;
		// Setting subAction above subActionNextChange makes the next charPatrol call pick a fresh
		// random heading at once.
		this.subAction = this.subActionNextChange + 1;
		this.animation.CrossFade("Idle", 0.2f);
		this.rigidbody.velocity = new UnityEngine.Vector3(0, 0, 0);
	}
	
	public virtual IEnumerator getHit()
	{
		// Records the mode, costs one life, stops movement and plays Hit in mode 7. After two
		// seconds it restores the old mode only if the dragon is still alive; otherwise Update's
		// life == 0 branch handles death.
		int oldAction = this.actionMode;
		this.characterHit_Enter = null;
		if (this.life > 0)
		{
			this.life -= 1;
		}
		this.rigidbody.velocity = new UnityEngine.Vector3(0, 0, 0);
		this.animation.CrossFade("Hit", 0.2f);
		this.actionMode = 7;
		yield return new UnityEngine.WaitForSeconds(2);
		if (this.life > 0)
		{
			this.actionMode = oldAction;
		}
	}
	
	public virtual void attackMode()
	{
		// A timer that overshoots below zero is clamped to 0 on the following frame, so an attack
		// starts only on a frame where the timer reads exactly 0.
		if (!(this.timerAttack <= 0))
		{
			this.timerAttack -= UnityEngine.Time.deltaTime;
		} else if (!(this.timerAttack >= 0))
		{
			this.timerAttack = 0;
		}
		if (this.timerAttack == 0)
		{
			// The dragon attacks only when nothing is ahead, or when the object ahead is the
			// heroine or one named Eraser.
			if (this.collisionHit_Enter == null || this.collisionHit_Enter.name == "ActionHeroine" || this.collisionHit_Enter.name == "Eraser")
			{
				// The roll is 0 to 99. Every attack plays sons[2], and rolls below 30 or above 70
				// also play sons[0]. Rolls below 50 use Attack_001 with a fireball; the rest use
				// Attack_002.
				int roll = (int)UnityEngine.Mathf.Floor(UnityEngine.Random.value * 100);
				this.audio.PlayOneShot(this.sons[2]);
				if (roll < 30 || roll > 70)
				{
					this.audio.PlayOneShot(this.sons[0]);
				}
				if (roll < 50)
				{
					this.animation.CrossFade("Attack_001", 0.1f);
					// The fireball spawns at playerGO's position raised by 0.4 units, with no
					// rotation. It is parented to the dragon, so it moves with it.
					UnityEngine.GameObject clonePrefab = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.fireball, new UnityEngine.Vector3(this.playerGO.transform.position.x, this.playerGO.transform.position.y + 0.4f, this.playerGO.transform.position.z), UnityEngine.Quaternion.Euler(0, 0, 0));
					clonePrefab.transform.parent = this.transform;
					this.audio.PlayOneShot(this.sons[1]);
				} else {
					this.animation.CrossFade("Attack_002", 0.1f);
				}
				// levelChar / 2 is integer division: level 3 gives 3 - 1 = 2 seconds, level 5
				// gives 1 second, and level 6 or higher gives 0 or less.
				this.timerAttack = 3 - UnityEngine.Mathf.Floor(this.levelChar / 2);
				// For one second arme carries the name Piege, the name the hit check treats as
				// harmful; DesactiveArme then restores UnPiege.
				this.arme.name = "Piege";
				this.StartCoroutine(this.DesactiveArme());
			}
		}
	}
	
	public virtual IEnumerator DesactiveArme()
	{
		yield return new UnityEngine.WaitForSeconds(1);
		this.arme.name = "UnPiege";
	}
	
	public virtual void charSeek()
	{
		if (this.chaseHit_Enter != null && this.chaseHit_Enter.name == "ActionHeroine")
		{
			if (this.playerGO == null)
			{
				this.playerGO = this.chaseHit_Enter;
			}
			// Mode 8 steers directly: the dragon faces the player and the rigidbody is driven at 3
			// units per second instead of using the nav agent. It returns to mode 2 once the
			// agent's remaining distance exceeds 1.
			if (this.actionMode == 8)
			{
				this.meshAgent.Stop();
				this.transform.LookAt(this.playerGO.transform);
				this.rigidbody.velocity = this.transform.forward * 3;
				if (!(this.meshAgent.remainingDistance <= 1))
				{
					this.actionMode = 2;
				}
			} else {
				// Mode 2 points the nav agent at the heroine's current position every frame.
				this.meshAgent.SetDestination(this.chaseHit_Enter.transform.position);
			}
		}
	}
	
	public virtual void charIdle()
	{
		this.rigidbody.velocity = new UnityEngine.Vector3(0, 0, 0);
	}
	
	public virtual void charPatrol()
	{
		// While turning, patrol only keeps stepping rotateChar; timers and forward movement wait
		// until the heading is reached.
		if (this.turning == 0)
		{
			this.subAction += UnityEngine.Time.deltaTime;
			this.tryTime -= UnityEngine.Time.deltaTime;
			if (this.collisionHit_Enter != null && !(this.tryTime >= 0.2f))
			{
				// The base turn is 45 to 134 degrees. A blocked back caps any value above 120 to
				// 45 to 89. A blocked right forces side to 75 and a blocked left forces side to
				// 25. Both sides blocked with the back clear gives 180 to 224, which turns the
				// dragon around.
				int angle = (int)(UnityEngine.Mathf.Floor(UnityEngine.Random.value * 90) + 45);
				int side = (int)UnityEngine.Mathf.Floor(UnityEngine.Random.value * 100);
				if (this.collisionBackHit_Enter != null && angle > 120)
				{
					angle = (int)(UnityEngine.Mathf.Floor(UnityEngine.Random.value * 45) + 45);
				}
				if (side < 50 && this.collisionRightHit_Enter != null)
				{
					side = 75;
				}
				if (side > 50 && this.collisionLeftHit_Enter != null)
				{
					side = 25;
				}
				if (this.collisionRightHit_Enter != null && this.collisionLeftHit_Enter != null && this.collisionBackHit_Enter == null)
				{
					angle = (int)(UnityEngine.Mathf.Floor(UnityEngine.Random.value * 45) + 180);
				}
				// Above 270 degrees the turn always subtracts, and below 90 it always adds; in
				// between, side above 50 subtracts. Example: actualDirection 100, angle 60 and
				// side 80 give destinationDirection 40.
				if (this.actualDirection > 270)
				{
					this.destinationDirection = this.actualDirection - angle;
				} else if (this.actualDirection < 90)
				{
					this.destinationDirection = this.actualDirection + angle;
				} else if (side > 50)
				{
					this.destinationDirection = this.actualDirection - angle;
				} else {
					this.destinationDirection = this.actualDirection + angle;
				}
				if (this.life > 0)
				{
					// After an avoidance turn the dragon goes idle with tryTime at 1, so the next
					// avoidance waits about 0.8 seconds of patrol.
					this.rotateChar();
					this.actionMode = 0;
					this.subAction = 0;
					this.tryTime = 1;
				}
			}
			// After subActionNextChange seconds on one heading, a new random heading and a new 5
			// to 9 second interval are chosen.
			if (!(this.subAction < this.subActionNextChange) && this.life > 0)
			{
				this.subAction = 0;
				this.subActionNextChange = UnityEngine.Mathf.Floor(UnityEngine.Random.value * 5) + 5;
				this.destinationDirection = (int)UnityEngine.Mathf.Floor(UnityEngine.Random.value * 360);
				this.rotateChar();
			}
			// Forward speed 1 applies only while the dragon is still in patrol, because an
			// avoidance turn above may have switched it to idle.
			if (this.actionMode == 1 && this.life > 0)
			{
				this.rigidbody.velocity = this.transform.forward * 1;
			}
		} else if (this.life > 0)
		{
			this.rotateChar();
		}
	}
	
	public virtual void rotateChar()
	{
		this.animation.CrossFade("Idle", 0.2f);
		// Within 3 degrees counts as arrived. Otherwise the dragon stops and the yaw steps up 3
		// degrees or down 1 degree per call. Example: going from 10 to 40 reaches 40 after 10
		// steps, while going from 40 to 10 stops at 13 after 27 steps.
		if (this.destinationDirection <= this.actualDirection + 3 && this.destinationDirection >= this.actualDirection - 3)
		{
			this.turning = 0;
			this.animation.CrossFade("Walk_copyIdle", 0.2f);
		} else
		{
			this.turning = 1;
			this.rigidbody.velocity = new UnityEngine.Vector3(0, 0, 0);
			if (this.destinationDirection > this.actualDirection)
			{
				this.actualDirection += 3;
			} else {
				this.actualDirection -= 1;
			}
			this.transform.rotation = UnityEngine.Quaternion.AngleAxis(this.actualDirection, UnityEngine.Vector3.up);
		}
	}
	
	public virtual void LateUpdate()
	{
		// Exit fields are cleared after every frame, so each is seen by only one Update.
		this.characterHit_Exit = null;
		this.combatHit_Exit = null;
		this.chaseHit_Exit = null;
		this.collisionHit_Exit = null;
		this.collisionLeftHit_Exit = null;
		this.collisionRightHit_Exit = null;
		this.collisionBackHit_Exit = null;
		// While attacking the heroine, the dragon faces her and copies the resulting yaw into both
		// direction fields, so later patrol turns start from its real heading.
		if (this.actionMode == 3 && this.combatHit_Enter != null && this.combatHit_Enter.name == "ActionHeroine" && this.life > 0)
		{
			this.transform.LookAt(this.combatHit_Enter.transform);
			this.actualDirection = (int)this.transform.eulerAngles.y;
			this.destinationDirection = (int)this.transform.eulerAngles.y;
		}
	}
	public virtual void Main()
	{
	}
}
