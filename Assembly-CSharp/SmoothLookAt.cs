/*
 * Turns this object toward the target, either eased or instantly.
 */
using UnityEngine;


[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour {

	public Transform 		target 	 = null;
	public float 			damping 	= 6.0f;
	public bool 			smooth 	 = true;



	public virtual void LateUpdate () {
		 if (target) {
			
			if (smooth) {
				// Look at and dampen the rotation
				Quaternion rotation = Quaternion.LookRotation( target.position - transform.position );
				// With damping 6 and deltaTime 0.02, each frame closes 12% of the remaining angle.
				transform.rotation = Quaternion.Slerp( transform.rotation, rotation, Time.deltaTime * damping);
			}
			else {
				// Just lookat
				transform.LookAt( target );				
			}
		  }
	}

	public virtual void Start () {
		// Stops physics from rotating the rigidbody, so physics does not fight the rotation set
		// here.
		if (rigidbody) rigidbody.freezeRotation = true;
	}

	public virtual void Main (){}
}
