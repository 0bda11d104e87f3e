/*
 * Runs in LateUpdate, so it reads the target's pose after that frame's Update has moved it. It
 * rebuilds the camera position from scratch each frame rather than moving it step by step.
 */
using UnityEngine;

// This camera smoothes out rotation around the y-axis and height.
// Horizontal Distance to the target is always fixed.

// There are many different ways to smooth the rotation but doing it this way gives you a lot of control over how the camera behaves.

// For every of those smoothed values we calculate the wanted value and the current value.
// Then we smooth it using the Lerp function.
// Then we apply the smoothed values to the transform's position.

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour {

	public Transform 		target;
	public float 			distance = 10.0f;
	public float 			height = 5.0f;
	public float 			heightDamping = 2.0f;
	public float 			rotationDamping = 3.0f;


	public virtual void LateUpdate () {
		// Early out if we don't have a target
		if (!target)
			return;
		
		// Calculate the current rotation angles
		float wantedRotationAngle = target.eulerAngles.y;
		// Example: a target at y 1 with height 5 wants 6. From a current height of 0, with
		// heightDamping 2 and deltaTime 0.02, the Lerp covers 4% of the gap and reaches 0.24. Lerp
		// clamps its factor at 1, so if damping times deltaTime exceeds 1 the height snaps
		// straight to the wanted value.
		float wantedHeight = target.position.y + height;
		
		// LerpAngle takes the short way around, so easing from 350 to 10 degrees passes through 0
		// instead of sweeping back 340 degrees.
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;

		// Set the height of the camera
{
Vector3 cameraPosition = transform.position;
cameraPosition.y = currentHeight;
transform.position = cameraPosition; }
		
			transform.LookAt (target);
	}

	public virtual void Main (){}
}
