/*
 * Records the latest physics contact event on this object in contactFloor and logs it. Each
 * trigger or collision callback writes its own code from 1 to 6 and prints the other object's
 * name. Update prints the current code every frame.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class detectGround : MonoBehaviour
{
	public float contactFloor;

	public void Start()
	{
		// 0 means no contact event has happened since Start.
		contactFloor = 0;
		print("init");
	}

	public void Update()
	{
		print(contactFloor);
	}

	public void OnTriggerEnter(Collider collision)
	{
		contactFloor = 1;
		print("+" + collision.gameObject.name);
	}

	public void OnTriggerStay(Collider collision)
	{
		contactFloor = 2;
		print("=" + collision.gameObject.name);
	}

	public void OnTriggerExit(Collider collision)
	{
		contactFloor = 3;
		print("-" + collision.gameObject.name);
	}

	public void OnCollisionEnter(Collision collision)
	{
		contactFloor = 4;
		print("+" + collision.gameObject.name);
	}

	public void OnCollisionStay(Collision collision)
	{
		contactFloor = 5;
		print("=" + collision.gameObject.name);
	}

	public void OnCollisionExit(Collision collision)
	{
		contactFloor = 6;
		print("-" + collision.gameObject.name);
	}

	public virtual void Main()
	{
	}
}
