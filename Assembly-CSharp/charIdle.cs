/*
 * Sets the idle clip to layer 0, looping, and plays it at Start.
 */
using UnityEngine;

public class charIdle : MonoBehaviour {

	// Use this for initialization
	public virtual void Start () {
		animation["idle"].layer = 0;
		animation["idle"].wrapMode = WrapMode.Loop; 
		animation.Play("idle");
	}
}
