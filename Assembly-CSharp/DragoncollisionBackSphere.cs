/*
 * Copies whatever overlaps this trigger into collisionBackHit_Enter, which charPatrol uses to
 * limit avoidance turns. Stay reassigns it every physics step, restoring it after another object's
 * exit. Exit clears it and records collisionBackHit_Exit.
 */
using System;

[Serializable]
public class DragoncollisionBackSphere : UnityEngine.MonoBehaviour
{
	public DragonIA sourceScript;
	
	public DragoncollisionBackSphere()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void OnTriggerEnter(UnityEngine.Collider collision)
	{
		this.sourceScript.collisionBackHit_Enter = collision.gameObject;
	}
	
	public virtual void OnTriggerStay(UnityEngine.Collider collision)
	{
		this.sourceScript.collisionBackHit_Enter = collision.gameObject;
	}
	
	public virtual void OnTriggerExit(UnityEngine.Collider collision)
	{
		this.sourceScript.collisionBackHit_Enter = null;
		this.sourceScript.collisionBackHit_Exit = collision.gameObject;
	}
	public virtual void Main()
	{
	}
}
