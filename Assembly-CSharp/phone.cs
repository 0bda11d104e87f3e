/*
 * Plain serializable records of touch data: Finger holds one finger's positions, timing and phase,
 * and Gesture holds a recognised gesture's swipe, pinch and twist values; neither has behaviour,
 * so whatever code fills them sets every field.
 */
using UnityEngine;

[System.Serializable]
public class Finger {
	public int fingerIndex;
	public int touchCount;
	public Vector2 startPosition;
	public Vector2 complexStartPosition;
	public Vector2 position;
	public Vector2 deltaPosition;
	public Vector2 oldPosition;
	public int tapCount;
	public float deltaTime;
	public TouchPhase phase;
	public GestureType gesture;
	public GameObject pickedObject;
}
[System.Serializable]
public class Gesture {
	public int fingerIndex;
	public int touchCount;
	public Vector2 startPosition;
	public Vector2 position;
	public Vector2 deltaPosition;
	public float actionTime;
	public float deltaTime;
	public SwipeType swipe;
	public int swipeLength;
	public Vector2 swipeVector;
	public int deltaPinch;
	public float twistAngle;
	public GameObject pickObject;
	public GameObject otherReceiver;
}
