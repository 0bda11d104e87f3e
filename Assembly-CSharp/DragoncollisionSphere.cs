/*
 * Reports any object overlapping this trigger in collisionHit_Enter, which charPatrol treats as an
 * obstacle ahead and attackMode checks before striking. Stay refreshes it every physics step. Exit
 * clears it and sets collisionHit_Exit.
 */
using System;

[Serializable]
public class DragoncollisionSphere : UnityEngine.MonoBehaviour
{
	public DragonIA sourceScript;
	
	public DragoncollisionSphere()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void OnTriggerEnter(UnityEngine.Collider collision)
	{
		this.sourceScript.collisionHit_Enter = collision.gameObject;
	}
	
	public virtual void OnTriggerStay(UnityEngine.Collider collision)
	{
		this.sourceScript.collisionHit_Enter = collision.gameObject;
	}
	
	public virtual void OnTriggerExit(UnityEngine.Collider collision)
	{
		this.sourceScript.collisionHit_Enter = null;
		this.sourceScript.collisionHit_Exit = collision.gameObject;
	}
	public virtual void Main()
	{
	}
}
