/*
 * A FixedUpdate state machine drives Go_Piege along its local x. State 0 waits SETUP_StayDown, 1
 * extends to 0.88, 2 waits SETUP_StayUp, 3 retracts to -0.8, and 4 does nothing until another
 * script sets state 1. With SETUP_TriggerActivate 0 it loops 0→1→2→3→0, and with 1 it parks in
 * state 4 after each cycle.
 */
using UnityEngine;

public class trappe_wall_pusher_trap : MonoBehaviour {
	
	/*
	0 = rentre
	1 = monte
	2 = attend en haut
	3 = descend
	4 = attente
	*/
	
	//SETUP
	public int SETUP_TriggerActivate;    	//0 si actif en permanence
											//1 si activation lors d'un trigger
											
	public int SETUP_StayDown;				//temps en bas
	public int SETUP_StayUp;				//temps en haut
	
	public int SETUP_DelayMove;
	
	public int etat;
	public float timer;
	
	public Transform Go_Piege;
	public Transform Go_InternalTrigger;
	public AudioClip[] effetsSon;
	public int SoundPlayed;
	public string myName;
	
	// Use this for initialization
	public virtual void Start () {
		// Zero inspector values default to 2 seconds.
		if(SETUP_StayDown == 0) SETUP_StayDown = 2;
		if(SETUP_StayUp == 0) SETUP_StayUp = 2;
		timer = SETUP_StayDown;
		if(SETUP_TriggerActivate == 1) etat = 4;
		SoundPlayed = 0;
		myName = gameObject.name;
	}
	
	public virtual void FixedUpdate () {
		if (etat == 0) WaitDown();
		else if(etat ==1) MoveUp();
		else if(etat ==2) WaitUp();
		else if(etat ==3) MoveDown();
	}
	
	public virtual void WaitDown() {
		SoundPlayed = 0;
		timer -= Time.deltaTime;
		// The state changes once timer goes below zero. For example, starting at 2 with 0.02 s
		// steps takes 101 steps.
		if (!(timer >= 0)) {
			etat = 1;
		}
	}
	
	
	public virtual void MoveUp() {
		// The object is named "BackMove" while extending. MoveDown restores the name captured in
		// myName at Start.
		gameObject.name = "BackMove";
		if (!(Go_Piege.localPosition.x >= 0.88f)) {
			// SoundPlayed limits the clip to the first step of a move, and WaitDown and WaitUp
			// clear it.
			if (SoundPlayed == 0) {
				audio.PlayOneShot(effetsSon[0]);
				SoundPlayed = 1;
			}
			Vector3 position = Go_Piege.localPosition;
			// At 4 units per second, the 1.68-unit travel from -0.8 to 0.88 takes about 0.42 s.
			// Overshoot on the last step is clamped by the branch below.
			position.x = Go_Piege.localPosition.x + 4 * Time.deltaTime;
			Go_Piege.localPosition = position;
		}
		else {
			Vector3 position = Go_Piege.localPosition;
			position.x = 0.88f;
			Go_Piege.localPosition = position;
			timer = SETUP_StayUp;
			etat = 2;
		}
	}
	
	public virtual void WaitUp() {
		SoundPlayed = 0;
		timer -= Time.deltaTime;
		if (!(timer >= 0)) {
			etat = 3;
		}
	}
	
	public virtual void MoveDown() {
		gameObject.name = myName;
		if (!(Go_Piege.localPosition.x <= -0.8f)) {
			if (SoundPlayed == 0) {
				audio.PlayOneShot(effetsSon[1]);
				SoundPlayed = 1;
			}
			Vector3 position = Go_Piege.localPosition;
			position.x = Go_Piege.localPosition.x - 4 * Time.deltaTime;
			Go_Piege.localPosition = position;
		}
		else {
			Vector3 position = Go_Piege.localPosition;
			position.x = -0.8f;
			Go_Piege.localPosition = position;
			timer = SETUP_StayDown;
			// In trigger mode the trap waits in state 4 for the next activation; otherwise it
			// starts counting down again.
			if(SETUP_TriggerActivate == 1) etat =4;
			else etat = 0;
		}
	}
}
