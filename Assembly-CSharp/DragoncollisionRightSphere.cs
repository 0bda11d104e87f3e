/*
 * Mirrors overlaps of this trigger into collisionRightHit_Enter and collisionRightHit_Exit.
 * charPatrol reads the Enter field to turn away from the right. Stay reassigns it every physics
 * step, restoring it after an exit while something else still overlaps.
 */
using System;

[Serializable]
public class DragoncollisionRightSphere : UnityEngine.MonoBehaviour
{
	public DragonIA sourceScript;
	
	public DragoncollisionRightSphere()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void OnTriggerEnter(UnityEngine.Collider collision)
	{
		this.sourceScript.collisionRightHit_Enter = collision.gameObject;
	}
	
	public virtual void OnTriggerStay(UnityEngine.Collider collision)
	{
		this.sourceScript.collisionRightHit_Enter = collision.gameObject;
	}
	
	public virtual void OnTriggerExit(UnityEngine.Collider collision)
	{
		this.sourceScript.collisionRightHit_Enter = null;
		this.sourceScript.collisionRightHit_Exit = collision.gameObject;
	}
	public virtual void Main()
	{
	}
}
