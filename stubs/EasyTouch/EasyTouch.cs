// Stand-in for the EasyTouch plug-in (touch gestures): it keeps the receiver that the game names, and a
// simple tap that the host gives, on an object or on nothing, reaches that receiver as On_SimpleTap.
using UnityEngine;

public class EasyTouch : MonoBehaviour {
	static GameObject receiver;

	public static void SetOtherReceiverObject(GameObject receiver) { EasyTouch.receiver = receiver; }

	/// <summary>The host's part: a simple tap that picked this object, or null for none.</summary>
	public static void SimpleTap(GameObject pickObject) {
		Host.Send(receiver, "On_SimpleTap", new Gesture { touchCount = 1, pickObject = pickObject, otherReceiver = receiver });
	}
}
