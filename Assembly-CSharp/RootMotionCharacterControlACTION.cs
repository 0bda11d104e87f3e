/*
 * Drives a CharacterController player. Update turns keyboard, joystick and shared mainCamera
 * fields into movement weights, then blends the locomotion clips and handles jumps, footsteps,
 * idle sounds and effects. FixedUpdate turns those same weights into a move vector, adding jump
 * lift, gravity, pusher displacement and fall-damage timing. The trigger, collision and
 * controller-hit callbacks apply traps, pickups, pushers and pushable blocks. They call hurted
 * while Player_vie is positive and otherwise start a death coroutine. Explose, DieAttrocely and
 * DieSunk rename the object to deadmeat, set DeadPlayer and start ShowLoader; DieEnd instead sets
 * theend and PlayerActive.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("Lanvinia/Demo/Root Motion Character")]
public class RootMotionCharacterControlACTION : MonoBehaviour {
	public CharacterController character;
	public float turningSpeed = 90;
	
	/// <summary>
	/// Countdown to the next footstep sound. Update subtracts deltaTime and plays a step once it is
	/// below zero, then resets it to 0.3 or 0.52 seconds. Starting at -0.1 lets the first step
	/// sound at once.
	/// </summary>
	private float walkCallBack = -0.1f;
	
	private mainCamera maincamera;
	public GameObject myCamera;
	
	public Transform Personnage;
	
	/// <summary>
	/// Sens from the previous frame; a change to a positive Sens is treated like a fresh key press
	/// and rewinds the locomotion clips.
	/// </summary>
	public int oldSens;
	
	public GameObject Feu;
	
	/// <summary>
	/// Cooldown in seconds between pushes of Pushed blocks. Update counts it down and clamps it to
	/// 0, the only value at which OnControllerColliderHit accepts a new push.
	/// </summary>
	public float pushCallBack;
	
	public float targetMovementWeight; // target weights for our mix
	public float targetMovementWeightInjured;
	
	public float targetBackMoveWeight;
	
	/// <summary>
	/// 1 while running, else 0. It splits targetMovementWeight between RunInPlace and WalkInPlace
	/// and selects forward speed 2 in FixedUpdate.
	/// </summary>
	public float throttle;
	
	public float pushPower;
	
	public float StrafeLeft; // target weights for our mix
	public float StrafeRight; // target weights for our mix
	
	public Light TriggerLight;
	
	/// <summary>
	/// Effect prefabs by use: 0 at spawn, 1 on FireTrap, 2 and 3 in BloodBath, 5 and 6 on the
	/// pressure plates, 7 on Player_soin, 8 on Player_rebreath, 9 on invulnerability.
	/// </summary>
	public GameObject[] Effets;
	
	// sounds
	public AudioClip[] soundEffects;

	/// <summary>
	/// Jump strength set in Update to 0.3 standing, 0.6 walking or 0.8 running. FixedUpdate lowers
	/// it by 0.15 per physics step until it falls below 0.1, where it snaps to 0.
	/// </summary>
	private float jumpMove = 0;
	private float currentJump=0;
	/// <summary>
	/// Repeat timer shared by both pressure-plate types. Entering a plate sets it to 0.5, and
	/// OnTriggerStay hits again only after it drops below zero.
	/// </summary>
	private float delayPiege = 0;
	private int jumpSens = 0;
	/// <summary>
	/// Seconds spent airborne. On landing, over 5 or over 3 deals fall damage or death, and over
	/// 1.5 only plays landingSoft.
	/// </summary>
	private float fallTime = 0;
	/// <summary>
	/// Active pusher: 0 for none, and 1 to 4 from PousseurN, PousseurS, PousseurE and PousseurW. It
	/// is set on trigger entry and cleared on exit.
	/// </summary>
	private int pushed = 0;
	
	/// <summary>
	/// Seconds without input; once it exceeds 20, Update calls playIdleSound, which resets it.
	/// </summary>
	private float idle=0;
	
	/// <summary>
	/// 0 until the first Update moves the player onto the spawn object; ShowLoader sets it again
	/// after a respawn.
	/// </summary>
	private int spawned;
	
	private GameObject FXObject;
	
	/// <summary>
	/// Set only by DieEnd. It blocks input, trap, trigger and collision handling, and stops
	/// Explose, DieAttrocely and DieSunk from running.
	/// </summary>
	private bool theend;
	
	/// <summary>
	/// Floor surface from 1 to 5, chosen in OnControllerColliderHit. It picks which group of three
	/// footstep clips Update plays, starting at index 18 and stepping by 3.
	/// </summary>
	int revetement = 1;
	
	// Awake is called when the script instance is being loaded.
	void Awake()
	{
		// Done in Awake, so maincamera is set before Start or Update read it. myCamera must be
		// assigned and must carry a mainCamera component.
		maincamera = myCamera.GetComponent<mainCamera>();
	}
	
	// Use this for initialization
	void Start () {
		
		
		// Falls back to the CharacterController on this object when none was assigned.
		if (character == null) character = GetComponent(typeof(CharacterController)) as CharacterController;
		
		// Load All Animations
		animation["idle"].layer = 0;
		// Higher layers take weight first, so the one-shot actions on layers 2 and 3 override the
		// looping locomotion on layer 1 and idle on layer 0.
		animation["idle"].wrapMode = WrapMode.Loop;
		
		animation["WalkInPlace"].layer = 1;
		animation["WalkInPlace"].wrapMode = WrapMode.Loop;
		
		animation["injuredwalkInPlace"].layer = 1;
		animation["injuredwalkInPlace"].wrapMode = WrapMode.Loop;
		
		animation["walkbackward"].layer = 1;
		animation["walkbackward"].wrapMode = WrapMode.Loop;
		
		animation["left_strafe"].layer = 1;
		animation["left_strafe"].wrapMode = WrapMode.Loop;
		
		animation["right_strafe"].layer = 1;
		animation["right_strafe"].wrapMode = WrapMode.Loop;
		
		
		animation["RunInPlace"].layer = 1;
		animation["RunInPlace"].wrapMode = WrapMode.Loop;
		
		
		animation["danse"].layer = 2;
		animation["danse"].wrapMode = WrapMode.Once;
		
		animation["Falling"].layer = 3;
		animation["Falling"].wrapMode = WrapMode.Once;
		animation["landingSoft"].layer = 3;
		animation["landingSoft"].wrapMode = WrapMode.Once;
		
		animation["hitFromBack"].layer = 3;
		animation["hitFromBack"].wrapMode = WrapMode.Once;
		
		animation["Girl_dying_1"].layer = 3;
		animation["Girl_dying_1"].wrapMode = WrapMode.Once;
		
		animation["running_jump_1"].layer = 2;
		animation["running_jump_1"].wrapMode = WrapMode.Once;
		
		
		animation["jumpaway"].layer = 2;
		animation["jumpaway"].wrapMode = WrapMode.Once;
		
		animation["jumpdown"].layer = 2;
		animation["jumpdown"].wrapMode = WrapMode.Once;
		
		animation["jump"].layer = 2;
		animation["jump"].wrapMode = WrapMode.Once;
		
		animation["ladder"].layer = 3;
		animation["ladder"].wrapMode = WrapMode.Once;
		
		animation["PushInPlace"].layer = 3;
		animation["PushInPlace"].wrapMode = WrapMode.Once;
		
		animation["ropeclimb"].layer = 3;
		animation["ropeclimb"].wrapMode = WrapMode.Once;
		
		animation["hang"].layer = 3;
		animation["hang"].wrapMode = WrapMode.Once;
		
		animation["ropeswing"].layer = 3;
		animation["ropeswing"].wrapMode = WrapMode.Once;
		
		animation["left_turn"].layer = 3;
		animation["left_turn"].wrapMode = WrapMode.Once;
		
		animation["right_turn"].layer = 3;
		animation["right_turn"].wrapMode = WrapMode.Once;
		
		animation["idle2"].layer = 3;
		animation["idle2"].wrapMode = WrapMode.Once;
		
		
		animation["walkbackward"].speed = 1;
		
		animation["WalkInPlace"].speed = 1.1f;
		
		animation["RunInPlace"].speed = 0.8f;
		
		animation["walkbackward"].speed = 0.8f;
		
		animation["left_turn"].speed = 1.25f;
		animation["right_turn"].speed = 1.25f;
		
		animation["hitFromBack"].speed = 2;
		
		animation.Play("idle");
	
		
	}
	
	
	// Update is called once per frame
	void Update () {
		
		// Invulnerability state kept on mainCamera. State 1 means just granted: attach the aura
		// effect and start the countdown from Duree_invulnerabilite. State 2 counts down and
		// returns to 0 once Player_invulnerable goes negative. Traps test Trigger_invulnerabilite
		// < 1, so both 1 and 2 protect the player.
		if(maincamera.Trigger_invulnerabilite==1)
		{
			float yPos = (transform.position.y +0.4f);
			FXObject = (GameObject)Instantiate(Effets[9] , new Vector3(transform.position.x, yPos, transform.position.z) , Quaternion.Euler(0, 0, 0));
			// Animate the explosion
			FXObject.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
			FXObject.transform.parent = this.transform;
			maincamera.Trigger_invulnerabilite = 2;
			maincamera.Player_invulnerable = maincamera.Duree_invulnerabilite;
		}
		else if(maincamera.Trigger_invulnerabilite==2)
		{
			maincamera.Player_invulnerable -= Time.deltaTime;
			
			if(maincamera.Player_invulnerable<0)
			{
				maincamera.Trigger_invulnerabilite = 0;
				maincamera.Player_invulnerable=0;
			}
		}
		if(maincamera.Player_soin==1)
		{
			// Floor(Random.value * 3) picks one of three clips starting at index 36.
			int randomsound = (int)Mathf.Floor(Random.value * 3);
			audio.PlayOneShot(soundEffects[36 + randomsound]);
			
			FXObject = (GameObject)Instantiate(Effets[7] , this.transform.position, Quaternion.Euler(0, 0, 0));
			// Animate the explosion
			FXObject.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
			FXObject.transform.parent = this.transform;
			maincamera.Player_soin = 0;
		}
		if(maincamera.Player_rebreath==1)
		{
			int randomsound = (int)Mathf.Floor(Random.value * 3);
			audio.PlayOneShot(soundEffects[36 + randomsound]);
			
			FXObject = (GameObject)Instantiate(Effets[8] , this.transform.position, Quaternion.Euler(0, 0, 0));
			// Animate the explosion
			FXObject.transform.parent = this.transform;
			maincamera.Player_rebreath = 0;
		}
			
			
		
		idle+=Time.deltaTime;
		walkCallBack-=Time.deltaTime;
		
		
		// Get the input vector from keyboard or analog stick
		targetMovementWeight = 0;
		targetBackMoveWeight = 0;
		targetMovementWeightInjured = 0;
		StrafeLeft = 0;
		StrafeRight = 0;
		throttle=0;
		
		
		
		if (pushCallBack > 0)
		{
			pushCallBack -= Time.deltaTime;
		}
		else
		{
			pushCallBack = 0;
		}
		
		// Input is read only while the player is alive, not locked by PlayerActive, and the ending
		// has not started.
		if(maincamera.DeadPlayer==0 && maincamera.PlayerActive==0 && !theend)
		{
		
			// A fresh up or down press, or a new positive Sens, rewinds the walk, run and backward
			// clips when either walk or run has zero weight, so the step starts at the beginning
			// of its cycle.
			if(Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.DownArrow) || (maincamera.Sens > 0 && oldSens!=maincamera.Sens))
			{
				if(animation["WalkInPlace"].weight == 0 || animation["RunInPlace"].weight == 0)
				{
					animation["WalkInPlace"].normalizedTime = 0;
					animation["RunInPlace"].normalizedTime = 0;
					animation["walkbackward"].normalizedTime = 0;
					idle = 0;
					
					if(animation.IsPlaying("idle2"))
					{
						animation.Stop();
						animation.Play("idle");
					}
					
				}
			}
			
			// Sens 1 and 2 act like holding the up arrow. With Player_vie at 0 or below, the
			// injured walk replaces the normal walk.
			if(Input.GetKey(KeyCode.UpArrow) || maincamera.Sens==2 || maincamera.Sens==1)
			{
				
				if(maincamera.DeadPlayer==0 && maincamera.PlayerActive==0)
				{
					if(maincamera.Player_vie > 0)
					{
						targetMovementWeightInjured = 0;
						targetMovementWeight = 1;
						targetBackMoveWeight = 0;
						idle = 0;
						
						if(animation.IsPlaying("idle2"))
						{
							animation.Stop();
							animation.Play("idle");
						}
					}
					else
					{
						targetMovementWeightInjured = 1;
						targetMovementWeight = 0;
						targetBackMoveWeight = 0;
						idle = 0;
						
						if(animation.IsPlaying("idle2"))
						{
							animation.Stop();
							animation.Play("idle");
						}
					}
				}
			}
			
			if(maincamera.Player_vie > 0)
			{
				// Running comes from joystick button 2, left Control or Sens 2, and only while
				// Player_vie is positive. Each running frame adds 3 to breath while it is below
				// 150.
				if(Input.GetKey("joystick button 2" ) ||  (maincamera.Sens==2) || Input.GetKey(KeyCode.LeftControl))
				{
					throttle = 1;
					if(maincamera.breath < 150)
					{
						maincamera.breath = maincamera.breath+3;
					}
				}
			}
			
			// Backward input is read after forward input, so holding both leaves only the backward
			// weight of 0.7.
			if(Input.GetKey(KeyCode.DownArrow) || maincamera.Sens==3)
			{
				
				if(maincamera.DeadPlayer==0 && maincamera.PlayerActive==0)
				{
					
					targetMovementWeight = 0;
					targetMovementWeightInjured = 0;
					targetBackMoveWeight = 0.7f;
					idle = 0;
					if(animation.IsPlaying("idle2"))
					{
						animation.Stop();
						animation.Play("idle");
					}
				}
			}
			
			
			// Strafing uses a blend weight of 1.2. With no health left, the strafe clip plays at
			// half speed.
			if(maincamera.Strafe == 1 || Input.GetKey (KeyCode.RightShift))
			{
				if(maincamera.Player_vie > 0)
				{
					animation["right_strafe"].speed = 1;
				}
				else
				{
					animation["right_strafe"].speed = 0.5f;
				}
				
				StrafeRight = 1.2f;
				idle = 0;
				if(animation.IsPlaying("idle2"))
				{
					animation.Stop();
					animation.Play("idle");
				}
			}
			if(maincamera.Strafe == 2 || Input.GetKey (KeyCode.LeftShift))
			{
				if(maincamera.Player_vie > 0)
				{
				animation["left_strafe"].speed = 1;
				}
				else
				{
					animation["left_strafe"].speed = 0.5f;
				}
				
				StrafeLeft = 1.2f;
				idle = 0;
				
				if(animation.IsPlaying("idle2"))
				{
					animation.Stop();
					animation.Play("idle");
				}
			}
			
			// Base turn rate in degrees per second: 120 for CamSpeed 1, 180 for 2, and 240 for any
			// other value.
			int myFasterTurn = 0;
			if(maincamera.SETTINGS_CamSpeed==1)
			{
				myFasterTurn = 120;
			}
			else if (maincamera.SETTINGS_CamSpeed==2)
			{
				myFasterTurn = 180;
			}
			else
			{
				myFasterTurn = 240;
			}
			
			
			if(Input.GetKey(KeyCode.LeftArrow) || maincamera.Direction==1)
			{
				// TurnTime scales the base rate, clamped between one and two times the base. With
				// base 180, TurnTime 1.5 gives 270 degrees per second, and TurnTime 3 is capped at
				// 360.
				turningSpeed = myFasterTurn*maincamera.TurnTime;
				if(turningSpeed > myFasterTurn*2)
				{
					turningSpeed = myFasterTurn*2;
				}
				else if(turningSpeed < myFasterTurn)
				{
					turningSpeed = myFasterTurn;
				}
				
				transform.Rotate(Vector3.down, turningSpeed * Time.deltaTime);
				
				// The turn-in-place clip plays only when standing still and not jumping, so
				// turning while walking keeps the walk cycle.
				if(targetMovementWeightInjured==0 && targetMovementWeight==0 && targetBackMoveWeight==0 && !animation.IsPlaying("jumpdown") && !animation.IsPlaying("running_jump_1") && !animation.IsPlaying("eaglejump"))
				{
					animation.CrossFade("left_turn",0.3f);
				}
				
				
				idle = 0;
				
				if(animation.IsPlaying("idle2"))
				{
					animation.Stop();
					animation.Play("idle");
				}
				
			}
			
			if(Input.GetKey(KeyCode.RightArrow) || maincamera.Direction==2)
			{
				turningSpeed = myFasterTurn*maincamera.TurnTime;
				if(turningSpeed > myFasterTurn*2)
				{
					turningSpeed = myFasterTurn*2;
				}
				else if(turningSpeed < myFasterTurn)
				{
					turningSpeed = myFasterTurn;
				}
				
				transform.Rotate(Vector3.up, turningSpeed * Time.deltaTime);
				
				if(targetMovementWeightInjured==0 && targetMovementWeight==0 && targetBackMoveWeight==0 && !animation.IsPlaying("jumpdown") && !animation.IsPlaying("running_jump_1") && !animation.IsPlaying("eaglejump"))
				{
					animation.CrossFade("right_turn",0.3f);
				}
				
				idle = 0;
				
				if(animation.IsPlaying("idle2"))
				{
					animation.Stop();
					animation.Play("idle");
				}
			}
		}
		
		// While dead, locked or at the end, every movement weight is zeroed so the blends below
		// fade the locomotion out.
		if(maincamera.DeadPlayer > 0 || maincamera.PlayerActive>0 || theend)
		{
			targetMovementWeightInjured = 0;
			targetMovementWeight = 0;
			targetBackMoveWeight = 0;
			throttle = 0;
			idle = 0;
			
			if(animation.IsPlaying("idle2"))
			{
				animation.Stop();
				animation.Play("idle");
			}
		}
		
		// Blend moves each clip toward its target weight over the given seconds. Run and walk
		// share targetMovementWeight through throttle: weight 1 with throttle 1 gives run 1 and
		// walk 0.
		animation.Blend("left_strafe", StrafeLeft, 0.5f);
		animation.Blend("right_strafe", StrafeRight, 0.5f);
		animation.Blend("RunInPlace", targetMovementWeight * throttle, 0.5f);
		animation.Blend("WalkInPlace", targetMovementWeight * (1 - throttle), 0.5f);
		
		animation.Blend("injuredwalkInPlace", targetMovementWeightInjured * (1 - throttle), 0.5f);
		animation.Blend("walkbackward", targetBackMoveWeight, 0.7f);
		
		// Keeps the layer-1 cycles at matching normalized time so blends between walk, run, strafe
		// and backward do not slip.
		animation.SyncLayer(1);
		
		// Play Jump Sound
			if(character.isGrounded && maincamera.DeadPlayer==0 && maincamera.PlayerActive==0 && targetBackMoveWeight < 0.1f && !theend && !animation.IsPlaying("running_jump_1"))
			{
				// Is Jump Button Pressed?
				if((maincamera.Jump == 1 || Input.GetKey("joystick button 1" ) ||  Input.GetKey(KeyCode.Space)) && throttle==0 && (targetMovementWeight>0 || targetMovementWeightInjured>0))
				{
					jumpMove = 0.6f;
				}
				if((maincamera.Jump == 1 || Input.GetKey("joystick button 1" ) ||  Input.GetKey(KeyCode.Space)) && throttle>0 && (targetMovementWeight>0 || targetMovementWeightInjured>0))
				{
					jumpMove = 0.8f;
				}
				if((maincamera.Jump == 1 || Input.GetKey("joystick button 1" ) ||  Input.GetKey(KeyCode.Space)) && throttle==0 && targetMovementWeight==0 && targetMovementWeightInjured==0)
				{
					jumpMove = 0.3f;
				}	
			
			if(jumpMove > 0)
			{
				// boing !
				audio.PlayOneShot(soundEffects[5]);
				animation.CrossFade("running_jump_1",0.2f);
				
				idle = 0;
				
				if(animation.IsPlaying("idle2"))
				{
					animation.Stop();
					animation.Play("idle");
				}
			}
			}
			// Cleared every frame, so a mainCamera Jump request is used at once or dropped,
			// including while airborne.
			maincamera.Jump = 0;
			// PlayImpact Sound - Sidestep....
			
			
			
			if(maincamera.SETTINGS_Quality > 4 && jumpMove == 0) {
			
				// Reached only at quality above 4 and with no jump under way.
				if((targetMovementWeight>0 || targetBackMoveWeight>0 || targetMovementWeightInjured>0))
				{
					if(walkCallBack < 0)
					{
						// The random 0 to 2 is offset by 3 per surface: 18 to 20 for revetement 1,
						// up to 30 to 32 for revetement 5.
						int soundId = (int)Mathf.Floor(Random.value * 3);
						
						if(revetement==1)
						{
							soundId = soundId+18;
						}
						else if(revetement==2)
						{
							soundId = soundId+21;
						}
						else if(revetement==3)
						{
							soundId = soundId+24;
						}
						else if(revetement==4)
						{
							soundId = soundId+27;
						}
						else if(revetement==5)
						{
							soundId = soundId+30;
						}
						
						
						audio.PlayOneShot(soundEffects[soundId]);
						// Walking, backing or injured steps repeat every 0.52 seconds; running
						// steps repeat every 0.3.
						walkCallBack = 0.3f;
						
						if(throttle == 0 || targetBackMoveWeight > 0 || targetMovementWeightInjured>0)
						{
							walkCallBack = 0.52f;
						}
						else if(throttle > 0 && targetMovementWeight>0)
						{
							walkCallBack = 0.3f;
						}
					}
				}
			
			}
			
			// Breath above 200 drowns the player. The deadmeat check keeps DieSunk from being
			// restarted, and DieSunk sets breath to 251.
			if(maincamera.breath > 200 && gameObject.name!="deadmeat")
			{
				print("Die : Sunk");
						
						StartCoroutine(DieSunk());
			}
			
			// Remembered for the next frame's Sens-change check.
			oldSens = maincamera.Sens;
			
			if(spawned==0)
			{
				GameObject theSpawn = GameObject.Find("spawn");
	
				if(theSpawn)
				{
					transform.position = theSpawn.transform.position;
				}
				
				if(maincamera.SETTINGS_Quality > 4) {
					FXObject = (GameObject)Instantiate(Effets[0] , this.transform.position, Quaternion.Euler(0, 0, 0));
					FXObject.transform.parent = this.transform;
				}
				
				spawned = 1;
			}
			
			if(idle > 20)
			{
				playIdleSound();
			}
			
	}
	
	/// <summary>
	/// The spawn object is looked up before the pause. If it exists, the player respawns: the
	/// Daylight Water object is removed, the player is moved, and after half a second relife runs
	/// and the name returns to ActionHeroine. Otherwise monText 1 to 3 picks a line by character
	/// and language, and the level in SETTINGS_LEVEL is reloaded.
	/// </summary>
	IEnumerator ShowLoader (int monText, float pause)
	{
		
		GameObject spawn = GameObject.Find("spawn");
		yield return new WaitForSeconds (pause);
		
		if(spawn)
		{
			
			GameObject waterToKill = GameObject.Find("Daylight Water");
			
			if(waterToKill)
			{
				Destroy(waterToKill);
			}
			
			
			transform.position = spawn.transform.position;
			animation.Play("idle");
			
			GameObject Blood = GameObject.Find("DieBlood");
			// Requires a DieBlood object with a renderer.
			Blood.renderer.enabled=false;
			
			yield return new WaitForSeconds (0.5f);
			
			maincamera.relife();
			
			// Restoring this name lets the deadmeat guards in the death coroutines and the
			// drowning check pass again.
			gameObject.name="ActionHeroine";
			
			spawned = 1;
			
			if(maincamera.SETTINGS_Quality > 4) {
				FXObject = (GameObject)Instantiate(Effets[0] , this.transform.position, Quaternion.Euler(0, 0, 0));
				FXObject.transform.parent = this.transform;
			}
		}
		else
		{
			
			string texte = "";
			
			// GorillaLoadTrigger stores the next scene under this key; reloading it restarts from
			// that level.
			string maScene = PlayerPrefs.GetString("SETTINGS_LEVEL");
			
			if(monText==1)
			{
				if(maincamera.CHARACTER_GENRE==1)
				{
					
					if(maincamera.SETTINGS_Language==1)
					{
						texte = "Note for later :\r\nI must avoid this, it hurts attrocely ?";
					}
					else
					{
						texte = "Faudrait que j'évite de faire ça...\r\nCa fait attrocement mal !";
					}
				}
				else
				{
					
					if(maincamera.SETTINGS_Language==1)
					{
						texte = "i had a really bad feeling about this you know ?";
					}
					else
					{
						texte = "Je le savais que j'avais un mauvais\r\npréssentiment...";
					}
				}
			}
			else if(monText==2)
			{
				if(maincamera.CHARACTER_GENRE==1)
				{
					
					if(maincamera.SETTINGS_Language==1)
					{
						texte = "Opened, torn apparts, hacked and slashed...\r\nWhat's next ?";
					}
					else
					{
						texte = "Ouverte en deux, coupée en morceaux,\r\ntranchée et découpée...\r\nLa suite ?";
					}
				}
				else
				{
					
					if(maincamera.SETTINGS_Language==1)
					{
						texte = "It doesn't hurt... its in my head !\r\nHo god it hurts so much !";
					}
					else
					{
						texte = "J'ai pas mal ! C'est dans la tête !\r\nMais qu'est ce que ça fait mal quand même !";
					}
				}
			}
			
			else if(monText==3)
			{
				if(maincamera.CHARACTER_GENRE==1)
				{
					
					if(maincamera.SETTINGS_Language==1)
					{
						texte = "Blub Blub Blub\r\nTlaloc is pleased...";
					}
					else
					{
						texte = "Bloub bloub bloub\r\nTlaloc a eut son sacrifice...";
					}
				}
				else
				{
					
					if(maincamera.SETTINGS_Language==1)
					{
						texte = "Blub Blub Blub\r\nTlaloc is pleased...";
					}
					else
					{
						texte = "Bloub bloub bloub\r\nTlaloc a eut son sacrifice...";
					}
				}
			}

			if(Screen.width<1000)
			{
				yield return new WaitForSeconds(2f);
			}
			else
			{
				yield return new WaitForSeconds (1f);
			}
			
			GameObject loaderWindow = GameObject.Find("LoadWindow");
			
			// Without a LoadWindow object, the level reloads right after the wait.
			if(loaderWindow)
			{
			GameObject Controls = GameObject.Find("HUD_Controls");
			Controls.transform.position = new Vector3(100,100,0);
			
			GameObject loaderGO = GameObject.Find("Text_loader");
			TextMesh loaderText = loaderGO.GetComponent(typeof(TextMesh)) as TextMesh;
			
			GameObject loaderMia = GameObject.Find("VISAGE_mia");
			GameObject loaderVincent = GameObject.Find("VISAGE_vincent");
			
			GameObject thisCam = GameObject.Find("MainCamera");
			GameObject loadCam = GameObject.Find("LoaderCam");
			
			// Genre 1 keeps the Mia face and hides Vincent; any other value does the reverse.
			if(maincamera.CHARACTER_GENRE==1)
			{
				loaderVincent.renderer.enabled = false;
			}
			else
			{
				loaderMia.renderer.enabled = false;
			}
			
			
			loaderText.text = texte;
			loaderText.characterSize = 0.0035f;
			
			loadCam.camera.enabled = true;
			thisCam.camera.enabled = false;
			
			yield return new WaitForSeconds (2f);
			}
			
			Application.LoadLevel(maScene);
			
		}
	}
	
	
	///////////////////////////////////
	// Die LoSer SucKEr
	///////////////////////////////
	
	IEnumerator Explose ()
	{
		// Fire death. The deadmeat and theend checks stop a second run. Flames spawn after 1.8
		// seconds and are destroyed 2 seconds later. After another 1.7 seconds, ShowLoader starts
		// with text 1 and a 1.7-second pause.
		if(gameObject.name!="deadmeat" && !theend)
		{
			if(maincamera.SETTINGS_Blood == 2)
			{
				// boing !
				audio.PlayOneShot(soundEffects[4]);
			}
			
			
			
			// Set before the first wait, so input and trap handling stop at once.
			maincamera.DeadPlayer = 1;
			gameObject.name="deadmeat";
			// Play Die
			animation.CrossFade("Girl_dying_1",0.1f);
			animation.Stop("idle");
			
			yield return new WaitForSeconds (1.8f);
			// Rotated 270 degrees about x and parented to the player, so the flames follow it.
			GameObject Flames  = (GameObject)Instantiate(Feu ,this.transform.position, Quaternion.Euler(270,0,0));
			Flames.transform.parent = this.transform;
			
			Destroy(Flames, 2);
			yield return new WaitForSeconds (1.7f);
			
			// Return To Menu
			
			StartCoroutine(ShowLoader(1, 1.7f));
		}
	}
	
	/// <summary>
	/// A trap renamed to desarme no longer matches the trap checks. After 4 seconds the original
	/// name is restored, so the trap works again.
	/// </summary>
	IEnumerator getNameBack(GameObject Piege, string OriginalName)
    {
        yield return new WaitForSeconds (4);
		Piege.name = OriginalName;
    }
	
	IEnumerator DieAttrocely ()
	{
		// Trap and fall death: an optional sound, the dying clip and the deadmeat state, then
		// ShowLoader with text 2 and a 2.7-second pause after 0.1 seconds.
		if(gameObject.name!="deadmeat" && !theend)
		{
		
			
			if(maincamera.SETTINGS_Blood == 2)
			{
				int myAlea = (int)Mathf.Floor(Random.value * 3);
				// Ouch
				audio.PlayOneShot(soundEffects[myAlea]);
			}
		
		// Play Die
		animation.Stop("idle");
		animation.CrossFade("Girl_dying_1",0.1f);
		maincamera.DeadPlayer = 1;
		gameObject.name="deadmeat";
		
		
		yield return new WaitForSeconds (0.1f);
		// Return To Menu
		
		StartCoroutine(ShowLoader(2, 2.7f));
		
		}
	}
	
	IEnumerator DieEnd ()
	{
		// Ending death from the RedDragon trap. It has no deadmeat guard and no loader: it raises
		// TheEnd to local y 0.3 and, after 0.1 seconds, sets PlayerActive so input and FixedUpdate
		// movement stop.
		gameObject.name="deadmeat";
			
		theend = true;
			
		if(maincamera.SETTINGS_Blood == 2)
		{
			int myAlea = (int)Mathf.Floor(Random.value * 3);
			// Ouch
			audio.PlayOneShot(soundEffects[myAlea]);
		}
		
		
			
		// Play Die
		animation.Stop("idle");
		animation.CrossFade("Girl_dying_1",0.1f);
		
		GameObject TheEnd = GameObject.Find("TheEnd");
		
		TheEnd.transform.localPosition = new Vector3(TheEnd.transform.localPosition.x, 0.3f, TheEnd.transform.localPosition.z);
		
		yield return new WaitForSeconds (0.1f);
		// Return To Menu
		
		maincamera.PlayerActive = 1;
		
	}
	
	IEnumerator DieSunk ()
	{
		// Drowning: breath is pushed to 251, above the 200 threshold, and ShowLoader starts with
		// text 3 and a 0.1-second pause.
		if(gameObject.name!="deadmeat" && !theend)
		{
		
		
		// Play Die
		animation.Stop("idle");
		animation.CrossFade("Girl_dying_1",0.1f);
		maincamera.breath = 251;
		gameObject.name="deadmeat";
		maincamera.DeadPlayer = 1;
		
		
		yield return new WaitForSeconds (0.1f);
		// Return To Menu
		
		StartCoroutine(ShowLoader(3, 0.1f));
		
		}
	}
	
	
	void BloodBath()
	{
		///////////////////////////
		// Spawn New blood
		//////////////////////////
		
		// Blood Batch
		
		FXObject = (GameObject)Instantiate(Effets[2] , new Vector3(transform.position.x,transform.position.y +0.65f,transform.position.z), Quaternion.Euler(0, 0, 0));
		// Two blood effects spawn, one 0.65 above the feet and one at the feet, and each is
		// destroyed after 4 seconds.
		Destroy(FXObject, 4);
		
		
		// Add Blood Prefab
		
		FXObject = (GameObject)Instantiate(Effets[3] , transform.position, Quaternion.Euler(0, 0, 0));
		Destroy(FXObject, 4);
		
		
	}
	
	void hurted()
	{
		
		// Non-lethal hit. hitFromBack plays, and FixedUpdate halts movement while it runs; looseHP
		// on mainCamera takes the damage. Callers pick this path only while Player_vie is
		// positive.
		if(gameObject.name!="deadmeat")
		{
					animation.Play("hitFromBack");
					
					if(maincamera.SETTINGS_Blood == 2)
					{
						// Hit sounds come from indices 33 to 35.
						int myAlea = (int)Mathf.Floor(Random.value * 3);
						// Ouch
						audio.PlayOneShot(soundEffects[myAlea+33]);
					}
					maincamera.looseHP();
					
					}
	}
	
	void playIdleSound() {
		// Plays idle2 with one of seven sounds from index 9. Resetting idle means it repeats at
		// most once per 20 seconds of inactivity, and any input stops it.
		int randomsound = (int)Mathf.Floor(Random.value * 7);
		animation.CrossFade("idle2",0.3f);
		audio.PlayOneShot(soundEffects[9+randomsound]);
		
		idle = 0;
	}
	
	
	// Update is called yet after update.
	// Used to move root bone correctively.
	void LateUpdate () {
		// Runs after animation, keeping Personnage over this object horizontally while leaving its
		// height alone.
		Personnage.transform.position = new Vector3(transform.position.x, Personnage.transform.position.y,transform.position.z);
	}
	
	void FixedUpdate () {
		// Built in character space, with x for strafing and z for forward, then turned to world
		// space.
		Vector3 moveDirection = new Vector3(0, 0, 0);
			
			// When locked, dead or in hitFromBack, the zero vector reaches Move, so neither
			// steering nor gravity applies.
			if(maincamera.PlayerActive == 0 && maincamera.DeadPlayer == 0 && !animation.IsPlaying("hitFromBack"))
			{
			
			// Right strafe is checked after left, so pressing both gives x = 1.
			if (StrafeLeft > 0) {
				moveDirection = new Vector3(-1, moveDirection.y, moveDirection.z);
			}
			if (StrafeRight > 0) {
				moveDirection = new Vector3(1, moveDirection.y, moveDirection.z);
			}
			
			// Forward speed in order of priority: injured 0.5, else backward -1, else running 2,
			// else walking 1.
			if (targetMovementWeightInjured > 0) {
				moveDirection = new Vector3(moveDirection.x, moveDirection.y, 0.5f);
			}
			else{
				if (targetBackMoveWeight > 0) {
					moveDirection = new Vector3(moveDirection.x, moveDirection.y, -1);
				}
				else{
						if (targetMovementWeight > 0 && throttle > 0) {
				moveDirection = new Vector3(moveDirection.x, moveDirection.y, 2);
						}
						else{
						if (targetMovementWeight > 0) {
							moveDirection = new Vector3(moveDirection.x, moveDirection.y, 1);
						}
					
						}
				}
			
			}
			
			// Decay happens before the lift below is applied. 0.8 gives 0.65, 0.5, 0.35 and 0.2,
			// then 0, so four lifted steps; 0.6 gives three and 0.3 gives one.
			if(jumpMove > 0)
			{
						jumpMove = jumpMove-0.15f;
						if(jumpMove < 0.1f)
						{
						jumpMove = 0;
						}
			}
			else
			{
				jumpMove = 0;
			}
			
			

			// Forward speed doubles while airborne.
			if(!character.isGrounded)
			{moveDirection = new Vector3(moveDirection.x, moveDirection.y, moveDirection.z*2);}
	
			// Uses the current facing, so forward follows the character's rotation.
			moveDirection = transform.TransformDirection(moveDirection);
			
	
			
			// Pushers move the player 0.1 units per physics step along a world axis and cancel
			// walking and jumping. A pushed value outside 1 to 4 gives a zero step and clears
			// itself.
			if(pushed > 0)
			{
				jumpMove=0;
				Vector3 myDir = new Vector3(0,0,0);
				if(pushed==1)
				{
				myDir = new Vector3(0,0,0.1f);
				}
				else if (pushed==2)
				{
				myDir = new Vector3(0,0,-0.1f);
				}
				else if (pushed==3)
				{
				myDir = new Vector3(0.1f,0,0);
				}
				else if (pushed==4)
				{
				myDir = new Vector3(-0.1f,0,0);
				}
				
				// Push me baby
					transform.position = transform.position + myDir;
					
					if(myDir==new Vector3(0,0,0))
					{
					pushed = 0;
					}
					else
					{
					moveDirection= new Vector3(0,0,0);
					}
			}
			// Juste pour le sol
			//////////////
			if(jumpMove >0)
			{
				// Lift is (1 - jumpMove) * 10, so it grows as jumpMove decays: 0.65 gives 3.5 and
				// 0.2 gives 8. Forward speed is scaled by 1 + jumpMove.
				moveDirection = new Vector3(moveDirection.x, moveDirection.y + (1-jumpMove)*10, moveDirection.z*(1+jumpMove));
							
			}
			else
			{
				// With a 0.02-second step this adds -1.6 to y, and Move then scales it by 0.02
				// again, giving -0.032 units.
				moveDirection = new Vector3(moveDirection.x, moveDirection.y - 80*Time.deltaTime, moveDirection.z);
			}
			
			if(!character.isGrounded)
			{fallTime+=Time.deltaTime;
			// The Falling clip starts after 1.5 seconds airborne.
			if(fallTime > 1.5f)
			{
				animation.CrossFade("Falling",0.3f);
			}
			}
			else
			{
				        
					// Checked from longest to shortest, so a 6-second fall takes the first branch.
					// Both damage branches hurt while Player_vie is positive and otherwise call
					// DieAttrocely.
					if(fallTime > 5)
					{
						fallTime = 0;
						
						if(maincamera.SETTINGS_Blood == 2)
						{
							BloodBath();
						}
						print("Die : fall");
						if(maincamera.Player_vie > 0)
						{
							hurted();
						}
						else
						{
							StartCoroutine(DieAttrocely());
						}
					}
					else if (fallTime > 3)
					{
						fallTime = 0;
						if(maincamera.SETTINGS_Blood == 2)
						{
							BloodBath();
						}
						print("Die : small Fall");
						if(maincamera.Player_vie > 0)
						{
							hurted();
						}
						else
						{
							StartCoroutine(DieAttrocely());
						}
					}
					else if (fallTime > 1.5f)
					{
						animation.CrossFade("landingSoft",0.3f);
					}
				
				// Any landing resets the airborne timer.
				fallTime = 0;
			}
			
			}
			character.Move(moveDirection * Time.deltaTime);
	}
	
	
	
	
	/////////////////////////
	//////////// TRIGGERS
	/////////////////////////
	
	void OnTriggerEnter (Collider collision) {
		
		// Dispatches on the other object's name, and only one branch runs per entry. The touched
		// name is stored in CONTROL_LASTTRIGGER whether or not it matched.
		if(!theend)
		{
		/////////////////
		// Traps
		////////////////
		if(collision.gameObject.name=="FireTrap" && maincamera.DeadPlayer==0 && maincamera.Trigger_invulnerabilite<1)
			{
			
					if(maincamera.SETTINGS_Quality > 3) {
						FXObject = (GameObject)Instantiate(Effets[1] , new Vector3(transform.position.x,transform.position.y +0.65f,transform.position.z), Quaternion.Euler(0, 0, 0));
					}
						print("Die : Firetrap");
						
						if(maincamera.Player_vie > 0)
						{
							hurted();
						}
						else
						{
							
							StartCoroutine(Explose());
						}
			
			}
			else if(collision.gameObject.name=="Piege" && maincamera.DeadPlayer==0 && maincamera.Trigger_invulnerabilite<1)
			{
				
					if(maincamera.SETTINGS_Blood == 2)
					{
						BloodBath();
					}
				print("1 Die : " + collision.gameObject.transform.parent.name);
				
					// Floor_piege_trou and Rocher traps kill even with health left; other traps
					// only hurt while Player_vie is positive.
					if(maincamera.Player_vie > 0 && collision.gameObject.transform.parent.name!="Floor_piege_trou" && collision.gameObject.transform.parent.name!="Rocher")
					{
						hurted();
					}
					else
					{
						
						print("mort, vie :  " + maincamera.Player_vie + " piege : " + collision.gameObject.transform.parent.name);

						// The RedDragon trap ends the game through DieEnd instead of the loader.
						if(collision.gameObject.transform.parent.name=="RedDragon")
						{
								print("dragonEnd");
								StartCoroutine(DieEnd());
						}
						else
						{
							
							string trapName = collision.gameObject.name;
							collision.gameObject.name="desarme";
							
							StartCoroutine(getNameBack(collision.gameObject, trapName));
						
								StartCoroutine(DieAttrocely());
						}
					}
			}
			///////////
			// Pickups
			///////////
		else if(collision.gameObject.name=="Chest_Prefab")
			{
			
					maincamera.lootChest(collision.gameObject);
		
			}
			else if(collision.gameObject.name=="PousseurN")
			{
				// North
				pushed=1;
			}
			else if(collision.gameObject.name=="PousseurS")
			{
				// South
				pushed=2;
			}
			else if(collision.gameObject.name=="PousseurE")
			{
				// East
				pushed=3;
			}
			else if(collision.gameObject.name=="PousseurW")
			{
				// West
				pushed=4;
			}
			else if(collision.gameObject.name=="PressurePlateArrows" && maincamera.DeadPlayer==0)
			{
					// Entering a plate hits at once and arms the 0.5-second repeat timer for
					// OnTriggerStay. The effect spawns even while invulnerable.
					delayPiege = 0.5f;
					FXObject = (GameObject)Instantiate(Effets[5] , new Vector3(transform.position.x,transform.position.y,transform.position.z), Quaternion.Euler(0, 0, 0));
					
					print("Die : Arrows");
					if(maincamera.Trigger_invulnerabilite<1)
					{
						if(maincamera.Player_vie > 0)
						{
							hurted();
						}
						else
						{
							print("mort, vie :  " + maincamera.Player_vie + " piege : " + collision.gameObject.transform.parent.name);
							string trapName = collision.gameObject.name;
							collision.gameObject.name="desarme";
							
							StartCoroutine(getNameBack(collision.gameObject, trapName));
							StartCoroutine(DieAttrocely());
						}
					}
			}
			
			else if(collision.gameObject.name=="PressurePlateLightning" && maincamera.DeadPlayer==0)
			{
					delayPiege = 0.5f;
					FXObject = (GameObject)Instantiate(Effets[6] , new Vector3(transform.position.x,transform.position.y +2.1f,transform.position.z), Quaternion.Euler(0, 0, 0));
					
					print("Die : Lightning");
					if(maincamera.Trigger_invulnerabilite<1)
					{
						if(maincamera.Player_vie > 0)
						{
						hurted();
						}
						else
						{
							print("mort, vie :  " + maincamera.Player_vie + " piege : " + collision.gameObject.transform.parent.name);
							string trapName = collision.gameObject.name;
							collision.gameObject.name="desarme";
							
							StartCoroutine(getNameBack(collision.gameObject, trapName));
							StartCoroutine(DieAttrocely());
						}
					}
			}
			
			maincamera.CONTROL_LASTTRIGGER = collision.gameObject.name;
		}
	}
	
	
	
	// One of PressurePlate is on... Check if player stay on it in order to die
	
	void OnTriggerStay (Collider collision) {
		
		
		
		// Repeats damage while the player stays inside. Plates strike every 0.5 seconds through
		// delayPiege; fire and Piege strike on every call unless the player is invulnerable.
		if(maincamera.DeadPlayer==0 && !theend)
		{
		
			if(collision.gameObject.name=="PressurePlateArrows")
			{
				
					if(delayPiege < 0)
					{
						delayPiege = 0.5f;
						if(maincamera.SETTINGS_Quality > 4) {
							FXObject = (GameObject)Instantiate(Effets[5] , new Vector3(transform.position.x,transform.position.y,transform.position.z), Quaternion.Euler(0, 0, 0));
							Destroy(FXObject, 4);
						}
						
						
						if(maincamera.Trigger_invulnerabilite<1)
						{
							if(maincamera.Player_vie > 0)
							{
								hurted();
							}
							else
							{
								string trapName = collision.gameObject.name;
								collision.gameObject.name="desarme";
								
								StartCoroutine(getNameBack(collision.gameObject, trapName));
								StartCoroutine(DieAttrocely());
							}
						}
					}
					else
					{
						// Inside physics callbacks deltaTime is the fixed step; at 0.02 seconds a
						// plate strikes again after about 26 calls.
						delayPiege -= Time.deltaTime*1;
					}
			}
			else if(collision.gameObject.name=="PressurePlateLightning")
			{
				
					if(delayPiege < 0)
					{
						delayPiege = 0.5f;
						// Invulnerability is checked before the lightning effect, so no effect
						// shows while protected.
						if(maincamera.Trigger_invulnerabilite<1)
						{
							
							if(maincamera.SETTINGS_Quality > 4) {
								FXObject = (GameObject)Instantiate(Effets[6] , new Vector3(transform.position.x,transform.position.y +2.1f,transform.position.z), Quaternion.Euler(0, 0, 0));
								Destroy(FXObject, 4);
							}
							
							if(maincamera.Player_vie > 0)
							{
								hurted();
							}
							else
							{
								string trapName = collision.gameObject.name;
								collision.gameObject.name="desarme";
								
								StartCoroutine(getNameBack(collision.gameObject, trapName));
								StartCoroutine(DieAttrocely());
							}
						}
					}
					else
					{
						delayPiege -= Time.deltaTime*1;
					}
			}
			else if(collision.gameObject.name=="FireTrap" && maincamera.Trigger_invulnerabilite<1)
			{
			
					if(maincamera.SETTINGS_Quality > 3) {
						FXObject = (GameObject)Instantiate(Effets[1] , new Vector3(transform.position.x,transform.position.y +0.65f,transform.position.z), Quaternion.Euler(0, 0, 0));
						Destroy(FXObject, 4);
					}
						print("Die : Firetrap");
						
						if(maincamera.Player_vie > 0)
						{
							hurted();
						}
						else
						{
							
					
							StartCoroutine(Explose());
						}
			
			}
			else if(collision.gameObject.name=="Piege" && maincamera.Trigger_invulnerabilite<1)
			{
				
					if(maincamera.SETTINGS_Blood == 2)
					{
						BloodBath();
					}
				print("Die : " + collision.gameObject.transform.parent.name);
				
					if(maincamera.Player_vie > 0)
					{
						hurted();
					}
					else if(collision.gameObject.transform.parent.name=="RedDragon")
					{
						print("dragonEnd");
						StartCoroutine(DieEnd());
					}
					else
					{
						
							string trapName = collision.gameObject.name;
							collision.gameObject.name="desarme";
							
							StartCoroutine(getNameBack(collision.gameObject, trapName));
							
						
						StartCoroutine(DieAttrocely());
					}
			}
		}
	}
	
	void OnTriggerExit (Collider collision) {
		
		// Leaving any pusher clears pushed, even if another pusher still overlaps.
		if(collision.gameObject.name=="PousseurN" || collision.gameObject.name=="PousseurS" || collision.gameObject.name=="PousseurE" || collision.gameObject.name=="PousseurW")
		{
			pushed=0;
			maincamera.CONTROL_LASTTRIGGER = collision.gameObject.name;
		}
	}
	
	/////////////////////
	// OBJECTS IN CONTACT
	//////////////////////////
	
	void OnCollisionEnter (Collision collision) {
		
		if(!theend)
		{
			/////////////////
				// Pushable blocks
				////////////////
				
				if(collision.gameObject.name=="PushedBlock" && !animation.IsPlaying("PushInPlace"))
				{
				// Faces the block and plays the push clip unless it is already playing; the name
				// of any collided object is recorded below.
				transform.LookAt(collision.gameObject.transform.position);
				animation.CrossFade("PushInPlace",0.2f);
				}
				maincamera.CONTROL_LASTTRIGGER = collision.gameObject.name;
			
		
		}
	}
	
	
	
	void OnControllerColliderHit(ControllerColliderHit hit) {
		if(!theend)
		{
			// Called for each surface the controller touches during Move, including the floor,
			// which lets it set the footstep surface.
			Rigidbody body = hit.collider.attachedRigidbody;
		
			// Surface is updated only at quality above 4, as are footsteps. Unlisted floors keep
			// the last value. A water level above the feet minus 0.6 overrides it with 5.
			if(maincamera.SETTINGS_Quality > 4) {
			// Footstep SFX
				if(hit.gameObject.name=="Floor_0_Prefab" || hit.gameObject.name=="Floor_1_Prefab" || hit.gameObject.name=="Floor_2_Prefab" || hit.gameObject.name=="Floor_3_Prefab")
				{
					revetement = 1;
				}
				else if(hit.gameObject.name=="Floor_Skull")
				{
					revetement = 2;
				}
				else if(hit.gameObject.name=="Floor_Stone_1" || hit.gameObject.name=="Floor_Stone_2")
				{
					revetement = 3;
				}
				else if(hit.gameObject.name=="Floor_Wood_1" || hit.gameObject.name=="Floor_Wood_2" || hit.gameObject.name=="Floor_Wood_3")
				{
					revetement = 4;
				}
				if(maincamera.waterFound == 1)
				{
					if(maincamera.water.transform.localPosition.y > transform.localPosition.y -0.6f)
					{
						revetement = 5;
					}
				}
			}
		
			// no rigidbody
			if (body == null || body.isKinematic) return;
		
			// We dont want to push objects below us
			if (throttle==0 && targetMovementWeight==0) return;
			
			// Ignore On/Off Stats
			if (TriggerLight!=null && TriggerLight.intensity==0) return;
			
			// A block counts pushes in its collider name: Pushed0, then Pushed1, then Pushed2,
			// then AlreadyPushed. The last step also moves it to layer 2, and no further push
			// matches.
			string myPush = hit.collider.name;
		
			if(myPush=="Pushed0" || myPush=="Pushed1" || myPush=="Pushed2")
			{
				if (pushCallBack == 0)
				{
					// The cooldown is set before the downward check, so a hit from above still
					// uses up the 2 seconds without pushing.
					pushCallBack = 2;
					if (hit.moveDirection.y < -0.3)
						return;
					
					
					if(myPush == "Pushed0")
					{
						hit.collider.name = "Pushed1";
					}
					else if(myPush == "Pushed1")
					{
						hit.collider.name = "Pushed2";
					}
					else
					{
						hit.collider.name = "AlreadyPushed";
						hit.collider.gameObject.layer = 2;
					}
					
					animation.CrossFade("PushInPlace",0.2f);
				
					
					Vector3 pushDirection = new Vector3(0,0,0);
					
					// The larger horizontal component of the controller's move picks one world
					// axis: a move of (0.3, 0, -0.8) pushes along -z.
					if (Mathf.Abs(hit.moveDirection.x) > Mathf.Abs(hit.moveDirection.z))
					{
						if (hit.moveDirection.x <0)
						{
							
							pushDirection = new Vector3(-1,0,0);
						}
						else
						{
							pushDirection = new Vector3(1,0,0);
						}
					}
					else
					{
						if (hit.moveDirection.z < 0)
						{
							
							pushDirection = new Vector3(0,0,-1);
						}
						else
						{
							pushDirection = new Vector3(0,0,1);
						}
					}
					
					
					
					// Running pushes at 3 units per second and walking at 2.5.
					if(throttle > 0)
					{
						pushPower = 3;
					}
					else if(targetMovementWeight > 0)
					{
						pushPower = 2.5f;
					}
					else
					{
						pushPower = 0;
					}
		
					
					body.velocity = pushDirection * pushPower;
				}
			}
			
			// Hits that returned early above are not recorded.
			maincamera.CONTROL_LASTTRIGGER = hit.gameObject.name;
		
		}
	}
	
}
