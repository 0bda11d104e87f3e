/*
 * When ActionHeroine or "Piege" enters while the trap idles in state 4, plays this object's sound
 * and starts the extension.
 */
using UnityEngine;

public class trappe_wall_pusher_trigger : MonoBehaviour {

	public trappe_wall_pusher_trap JS_piege;
	public GameObject GO_piege;
	
	
	public virtual void OnTriggerEnter ( Collider collision  ){
		if(collision.gameObject.name == "ActionHeroine" || collision.gameObject.name == "Piege") {
			if ( JS_piege.SETUP_TriggerActivate == 1 && JS_piege.etat == 4)
			{
				audio.Play();
				JS_piege.etat = 1;
			}
		}
	}
}
