/*
 * Plain serializable holder for two 2D corners, min and max.
 */
using UnityEngine;



[System.Serializable]
public class Boundary  {
public Vector2 	min;
public Vector2 	max;
}
