/*
 * Relays this object's collision and trigger contacts to sourceScript, which must be assigned
 * before any contact, storing the latest entering and leaving objects.
 */
using UnityEngine;

[System.Serializable]
public class CharacterSphere : MonoBehaviour {

    public DragonIA sourceScript;

    public virtual void Start () {
    }

    /// <summary>
    /// Collision and trigger events write the same two fields, so whichever event fires last
    /// overwrites the earlier value.
    /// </summary>
    public virtual void OnCollisionEnter ( Collision  collision   ) => sourceScript.characterHit_Enter = collision.gameObject;
    public virtual void OnCollisionExit ( Collision  collision   ) => sourceScript.characterHit_Exit = collision.gameObject;
    public virtual void OnTriggerEnter ( Collider  collision   ) => sourceScript.characterHit_Enter = collision.gameObject;
    public virtual void OnTriggerExit ( Collider  collision   ) => sourceScript.characterHit_Exit = collision.gameObject;
}
