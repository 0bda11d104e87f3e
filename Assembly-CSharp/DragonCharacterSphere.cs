/*
 * Forwards physical collisions and trigger overlaps to DragonIA: the touching object goes into
 * characterHit_Enter on enter and into characterHit_Exit on exit. Exit never clears
 * characterHit_Enter here; getHit clears it. sourceScript must be assigned before any contact.
 */
using System;

[Serializable]
public class DragonCharacterSphere : UnityEngine.MonoBehaviour
{
	public DragonIA sourceScript;
	
	public DragonCharacterSphere()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void OnCollisionEnter(UnityEngine.Collision collision)
	{
		this.sourceScript.characterHit_Enter = collision.gameObject;
	}
	
	public virtual void OnCollisionExit(UnityEngine.Collision collision)
	{
		this.sourceScript.characterHit_Exit = collision.gameObject;
	}
	
	public virtual void OnTriggerEnter(UnityEngine.Collider collision)
	{
		this.sourceScript.characterHit_Enter = collision.gameObject;
	}
	
	public virtual void OnTriggerExit(UnityEngine.Collider collision)
	{
		this.sourceScript.characterHit_Exit = collision.gameObject;
	}
	public virtual void Main()
	{
	}
}
