/*
 * Tracks whether the object named ActionHeroine is inside this trigger. Enter and stay keep
 * sourceScript.combatHit_Enter set to it, and exit clears that field and records the object in
 * chaseHit_Exit.
 */
using UnityEngine;

[System.Serializable]
public class DragoncombatSphere : MonoBehaviour {

    public DragonIA sourceScript;

    public virtual void Start () {
    }

    public virtual void OnTriggerEnter ( Collider  collision   ){
        // An exact, case-sensitive name match filters out every other collider.
        if ( collision.gameObject.name == "ActionHeroine") sourceScript.combatHit_Enter = collision.gameObject;
    }

    public virtual void OnTriggerStay ( Collider  collision   ){
        // Reasserted every physics step while the object remains inside.
        if ( collision.gameObject.name == "ActionHeroine") sourceScript.combatHit_Enter = collision.gameObject;
    }

    public virtual void OnTriggerExit ( Collider  collision   ){
        if ( collision.gameObject.name == "ActionHeroine") {
            sourceScript.combatHit_Enter = null;
            sourceScript.chaseHit_Exit = collision.gameObject;
        }
    }
}
