/*
 * At Start, turns the object once by a random angle on each axis, drawn between minus and plus
 * that axis's rotationMax. With the defaults only Y varies, across ±360 degrees, so the object
 * gets a random heading with no tilt.
 */
using System;

[Serializable]
public class SM_randomRotation : UnityEngine.MonoBehaviour
{
	public float rotationMaxX;
	
	public float rotationMaxY;
	
	public float rotationMaxZ;
	
	public SM_randomRotation()
	{
		this.rotationMaxY = 360;
	}
	
	public virtual void Start()
	{
		float rndX = UnityEngine.Random.Range(-this.rotationMaxX, this.rotationMaxX);
		float rndY = UnityEngine.Random.Range(-this.rotationMaxY, this.rotationMaxY);
		float rndZ = UnityEngine.Random.Range(-this.rotationMaxZ, this.rotationMaxZ);
		this.transform.Rotate(rndX, rndY, rndZ);
	}
	public virtual void Main()
	{
	}
}
