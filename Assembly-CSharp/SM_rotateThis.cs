/*
 * Spins the object every frame at rotationSpeedX, rotationSpeedY and rotationSpeedZ degrees per
 * second, scaled by Time.deltaTime so the rate does not depend on frame rate. When local is true
 * it turns about the object's own axes, otherwise about world axes. By default it turns 90 degrees
 * per second about local X, which is 1.5 degrees per frame at 60 frames per second.
 */
using System;

[Serializable]
public class SM_rotateThis : UnityEngine.MonoBehaviour
{
	public float rotationSpeedX;
	
	public float rotationSpeedY;
	
	public float rotationSpeedZ;
	
	public bool local;
	UnityEngine.Vector3 rotationVector;
	
	public SM_rotateThis()
	{
		this.rotationSpeedX = 90;
		this.local = true;
		this.rotationVector = new UnityEngine.Vector3(this.rotationSpeedX, this.rotationSpeedY, this.rotationSpeedZ);
	}
	
	public virtual void Update()
	{
		if (this.local)
		{
			this.transform.Rotate(new UnityEngine.Vector3(this.rotationSpeedX, this.rotationSpeedY, this.rotationSpeedZ) * UnityEngine.Time.deltaTime);
		}
		if (!this.local)
		{
			this.transform.Rotate(new UnityEngine.Vector3(this.rotationSpeedX, this.rotationSpeedY, this.rotationSpeedZ) * UnityEngine.Time.deltaTime, UnityEngine.Space.World);
		}
	}
	public virtual void Main()
	{
	}
}
