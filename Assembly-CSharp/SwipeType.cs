/*
 * Serializable list of swipe directions; None is value 0.
 */
using UnityEngine;

[System.Serializable]
public enum SwipeType
{
	None,
	Left,
	Right,
	Up,
	Down,
	Other,
}
