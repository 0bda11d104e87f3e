/*
 * At Start, sets a uniform local scale drawn between minScale and maxScale, replacing any scale
 * set in the editor; by default each object ends up 1 to 2 times its unit size.
 */
using System;

[Serializable]
public class SM_randomScale : UnityEngine.MonoBehaviour
{
	public float minScale;
	
	public float maxScale;
	
	public SM_randomScale()
	{
		this.minScale = 1;
		this.maxScale = 2;
	}
	
	public virtual void Start()
	{
		float scale = UnityEngine.Random.Range(this.minScale, this.maxScale);
		this.transform.localScale = new UnityEngine.Vector3(scale, scale, scale);
	}
	
	public virtual void Update()
	{
	}
	public virtual void Main()
	{
	}
}
