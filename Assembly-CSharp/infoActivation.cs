/*
 * Shows a blinking marker while Activated is 1, holding it on the Daylight Water surface once that
 * object is found. Touching ActionHeroine moves Activated to 2, and the next Update hides the
 * marker for good and moves Activated to 3.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class infoActivation : MonoBehaviour
{
	public int Activated;

	float ActivatedCallback;

	Transform water;

	float check;

	float callbackTimer;

	public void Start()
	{
		gameObject.renderer.enabled = false;
		// Search interval in seconds: floor(Random.value * 2) + 2, so 2 or 3, or 4 only if
		// Random.value returns exactly 1.
		callbackTimer = Mathf.Floor(UnityEngine.Random.value * 2) + 2;
	}

	public void LateUpdate()
	{
		check += Time.deltaTime;
		// Searches only every callbackTimer seconds until water is cached; check keeps growing
		// until a search runs.
		if (Activated == 1 && !water && !(check <= callbackTimer))
		{
			GameObject GO_water = GameObject.Find("Daylight Water");
			if (GO_water)
			{
				water = GO_water.transform;
			}
			check = 0;
		}
	}

	public void Update()
	{
		if (Activated == 1)
		{
			if (water)
			{
				Vector3 position;
				if (!(transform.position.y >= water.position.y))
				{
					position = transform.position;
					position.y = water.position.y + 0.2f;
					transform.position = position;
				}
			}
			// Starting from 0, the first frame only drops below 0. Each reset to 2 then gives
			// about one second visible and one second hidden before the value goes negative and
			// resets again.
			if (!(ActivatedCallback >= 0f))
			{
				ActivatedCallback = 2f;
			}
			else if (ActivatedCallback > 1f)
			{
				gameObject.renderer.enabled = true;
			}
			else if (ActivatedCallback > 0f)
			{
				gameObject.renderer.enabled = false;
			}
			ActivatedCallback -= Time.deltaTime;
		}
		else if (Activated == 2)
		{
			gameObject.renderer.enabled = false;
			Activated = 3;
		}
	}

	public void OnTriggerEnter(Collider collider)
	{
		if (collider.gameObject.name == "ActionHeroine" && Activated == 1)
		{
			Activated = 2;
		}
	}

	public virtual void Main()
	{
	}
}
