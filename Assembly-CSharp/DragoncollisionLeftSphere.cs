/*
 * Mirrors overlaps of this trigger into collisionLeftHit_Enter and collisionLeftHit_Exit.
 * charPatrol reads the Enter field to turn away from the left. Stay reassigns it every physics
 * step, restoring it after an exit while another object still overlaps.
 */
using System;

[Serializable]
public class DragoncollisionLeftSphere : UnityEngine.MonoBehaviour
{
	public DragonIA sourceScript;
	
	public DragoncollisionLeftSphere()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void OnTriggerEnter(UnityEngine.Collider collision)
	{
		this.sourceScript.collisionLeftHit_Enter = collision.gameObject;
	}
	
	public virtual void OnTriggerStay(UnityEngine.Collider collision)
	{
		this.sourceScript.collisionLeftHit_Enter = collision.gameObject;
	}
	
	public virtual void OnTriggerExit(UnityEngine.Collider collision)
	{
		this.sourceScript.collisionLeftHit_Enter = null;
		this.sourceScript.collisionLeftHit_Exit = collision.gameObject;
	}
	public virtual void Main()
	{
	}
}
