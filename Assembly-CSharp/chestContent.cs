/*
 * Holds a public potion value for a chest object, with no behaviour of its own.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class chestContent : MonoBehaviour
{
	public int potion;

	public virtual void Main()
	{
	}
}
