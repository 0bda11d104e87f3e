/*
 * Start sets the trap to idle trigger mode, with etat 4. While ActionHeroine stays inside, the
 * trap cycles continuously starting with MoveUp.
 */
using UnityEngine;

public class detectPlayer_trap_piques_floor : MonoBehaviour {
	
	public trappe_wall_pusher_trap PiegeScript;

	// Use this for initialization
	public virtual void Start () {
		PiegeScript.SETUP_TriggerActivate = 1;
		PiegeScript.etat = 4;
	}
	
	public virtual void OnTriggerEnter ( Collider collision  ){
		if(collision.gameObject.name == "ActionHeroine") {
			// Setting TriggerActivate to 0 makes MoveDown go on to state 0 instead of 4, so the
			// cycle repeats.
			PiegeScript.SETUP_TriggerActivate = 0;
			PiegeScript.etat = 1;
		}
	}
	
	public virtual void OnTriggerExit ( Collider collision  ){
		if(collision.gameObject.name == "ActionHeroine") {
			PiegeScript.SETUP_TriggerActivate = 1;
			PiegeScript.etat = 4;
		}
	}
}
