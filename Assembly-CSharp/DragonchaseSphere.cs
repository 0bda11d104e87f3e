/*
 * Reports only objects named ActionHeroine to DragonIA's chase fields. Enter and Stay keep
 * chaseHit_Enter set while she overlaps. Exit clears it and sets chaseHit_Exit for one frame,
 * which ends a chase in Update. Other objects never change these fields. sourceScript must be
 * assigned before the heroine arrives.
 */
using System;

[Serializable]
public class DragonchaseSphere : UnityEngine.MonoBehaviour
{
	public DragonIA sourceScript;
	
	public DragonchaseSphere()
	{
	}
	
	public virtual void OnTriggerEnter(UnityEngine.Collider collision)
	{
		UnityEngine.GameObject other = collision.gameObject;
		if (other.name == "ActionHeroine")
		{
			this.sourceScript.chaseHit_Enter = collision.gameObject;
		}
	}
	
	public virtual void OnTriggerStay(UnityEngine.Collider collision)
	{
		UnityEngine.GameObject other = collision.gameObject;
		if (other.name == "ActionHeroine")
		{
			this.sourceScript.chaseHit_Enter = collision.gameObject;
		}
	}
	
	public virtual void OnTriggerExit(UnityEngine.Collider collision)
	{
		UnityEngine.GameObject other = collision.gameObject;
		if (other.name == "ActionHeroine")
		{
			this.sourceScript.chaseHit_Enter = null;
			this.sourceScript.chaseHit_Exit = collision.gameObject;
		}
	}
	public virtual void Main()
	{
	}
}
