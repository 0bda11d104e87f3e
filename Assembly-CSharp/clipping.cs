/*
 * Shows or hides level pieces by contact with this object's trigger volume. A listed piece gets
 * its renderer enabled when it enters the volume and disabled when it leaves. In effect, only
 * those pieces currently touching the trigger are drawn.
 */
using UnityEngine;

public class clipping : MonoBehaviour {

	/// <summary>
	/// Only objects that have a renderer and whose name exactly matches one of the twenty listed
	/// names are affected. Everything else entering the volume is left alone.
	/// </summary>
	public virtual void OnTriggerEnter(Collider collision) {
		if(collision.gameObject.renderer){
		if(collision.gameObject.name == "Floor_Dirt_Prefab" || 
		   collision.gameObject.name == "Pillar_1_Prefab" || 
		   collision.gameObject.name == "Wall_0_Prefab" || 
		   collision.gameObject.name == "Wall_1_Prefab" || 
		   collision.gameObject.name == "Wall_2_Prefab" || 
		   collision.gameObject.name == "Wall_3_Prefab" || 
		   collision.gameObject.name == "Wall_Decors_1" || 
		   collision.gameObject.name == "Wall_Decors_2" || 
		   collision.gameObject.name == "Wall_Decors_3" || 
		   collision.gameObject.name == "Wall_Decors_4" || 
		   collision.gameObject.name == "Wall_Hole" || 
		   collision.gameObject.name == "Wall_Tenture_1" || 
		   collision.gameObject.name == "Wall_Tenture_2" ||
		   collision.gameObject.name == "Wall_Tenture_3" ||
		   collision.gameObject.name == "Floor_1_Prefab" ||
		   collision.gameObject.name == "Floor_0_Prefab" ||
		   collision.gameObject.name == "Floor_2_Prefab" ||
		   collision.gameObject.name == "Floor_3_Prefab" ||
		   collision.gameObject.name == "Floor_4_Prefab" ||
		   collision.gameObject.name == "Floor_5_Prefab") {
			// Makes the piece visible while it overlaps this trigger.
			collision.gameObject.renderer.enabled = true;
		   	}
		}
	}
	
	/// <summary>
	/// This name list must stay the same as the one in OnTriggerEnter. A name present only in the
	/// enter list would be shown but never hidden again, and the reverse would hide it for good.
	/// </summary>
	public virtual void OnTriggerExit(Collider collision) {
		if(collision.gameObject.renderer){
		if(collision.gameObject.name == "Floor_Dirt_Prefab" || 
		   collision.gameObject.name == "Pillar_1_Prefab" || 
		   collision.gameObject.name == "Wall_0_Prefab" || 
		   collision.gameObject.name == "Wall_1_Prefab" || 
		   collision.gameObject.name == "Wall_2_Prefab" || 
		   collision.gameObject.name == "Wall_3_Prefab" || 
		   collision.gameObject.name == "Wall_Decors_1" || 
		   collision.gameObject.name == "Wall_Decors_2" || 
		   collision.gameObject.name == "Wall_Decors_3" || 
		   collision.gameObject.name == "Wall_Decors_4" || 
		   collision.gameObject.name == "Wall_Hole" || 
		   collision.gameObject.name == "Wall_Tenture_1" || 
		   collision.gameObject.name == "Wall_Tenture_2" ||
		   collision.gameObject.name == "Wall_Tenture_3" ||
		   collision.gameObject.name == "Floor_0_Prefab" ||
		   collision.gameObject.name == "Floor_1_Prefab" ||
		   collision.gameObject.name == "Floor_2_Prefab" ||
		   collision.gameObject.name == "Floor_3_Prefab" ||
		   collision.gameObject.name == "Floor_4_Prefab" ||
		   collision.gameObject.name == "Floor_5_Prefab") {
			   	// Hides the piece once it no longer overlaps the trigger.
			   	collision.gameObject.renderer.enabled = false;
		   	}
		}
	}
}
