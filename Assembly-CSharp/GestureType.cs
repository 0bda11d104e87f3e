/*
 * Serializable list of gesture kinds; None has value 3, not 0.
 */
using UnityEngine;

[System.Serializable]
public enum GestureType
{
	Tap,
	Drag,
	Swipe,
	None,
	LongTap,
	Pinch,
	Twist,
	Cancel,
	Acquisition,
}
