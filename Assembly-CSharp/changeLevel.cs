/*
 * Ends a level when the object named ActionHeroine enters this trigger. Start caches saved
 * settings and the mainCamera component on MainCamera. OnTriggerEnter marks the level end on that
 * component and starts ShowLoader. ShowLoader stores NextScene in PlayerPrefs, shows a loader
 * message and switches cameras if a LoadWindow object exists, then loads NextScene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class changeLevel : MonoBehaviour
{
	public string NextScene;

	public int CHARACTER_GENRE;

	int SETTINGS_Language;

	int SETTINGS_Quality;

	float SETTINGS_Sound;

	float SETTINGS_Music;

	int SETTINGS_Blood;

	GameObject GO_Cam;

	mainCamera GO_CamJS;

	int triggered;

	public void Start()
	{
		SETTINGS_Language = PlayerPrefs.GetInt("SETTINGS_Language");
		SETTINGS_Quality = PlayerPrefs.GetInt("SETTINGS_Quality");
		SETTINGS_Sound = PlayerPrefs.GetFloat("SETTINGS_Sound");
		SETTINGS_Music = PlayerPrefs.GetFloat("SETTINGS_Music");
		SETTINGS_Blood = PlayerPrefs.GetInt("SETTINGS_Blood");
		CHARACTER_GENRE = PlayerPrefs.GetInt("CHARACTER_GENRE");
		GO_Cam = GameObject.Find("MainCamera");
		// Start must run before OnTriggerEnter uses GO_CamJS, and it needs an object named
		// MainCamera that carries a mainCamera component.
		GO_CamJS = (mainCamera)GO_Cam.GetComponent("mainCamera");
		triggered = 0;
	}

	public void OnTriggerEnter(Collider collider)
	{
		// triggered goes from 0 to 1 once and is never reset, so later entries start nothing.
		if (collider.gameObject.name == "ActionHeroine" && triggered == 0)
		{
			GO_CamJS.Level_End = 1;
			triggered = 1;
			StartCoroutine(ShowLoader());
		}
	}

	public IEnumerator ShowLoader()
	{
		PlayerPrefs.SetString("SETTINGS_LEVEL", NextScene);
		string texte = null;
		// Only the value 1 of CHARACTER_GENRE or SETTINGS_Language picks its first branch; any
		// other value, including the 0 returned for a missing key, takes the else branch.
		if (CHARACTER_GENRE == 1)
		{
			if (SETTINGS_Language == 1)
			{
				texte = "Hell, thanks for all those tips...\r\nBut WHERE AM I !??";
			}
			else
			{
				texte = "Ok, Ok, Merci pour toutes ces informations...\r\nMaintenant je voudrais savoir OU SUIS JE ?!";
			}
		}
		else if (SETTINGS_Language == 1)
		{
			texte = "Now i know how do things...\r\n'many THANKS' hu ?\r\nCan someone tell me where i am now ?";
		}
		else
		{
			texte = "Ok... merci de m'avoir appris à marcher, toussa...\r\nMaintenant, quelqu'un pourrait enfin me dire ou je suis ?";
		}
		yield return new WaitForSeconds(1);
		GameObject loaderWindow = GameObject.Find("LoadWindow");
		// Without a LoadWindow object the loader screen is skipped and the scene loads after the
		// 1-second wait alone; with one, the total delay is 3 seconds.
		if (loaderWindow)
		{
			GameObject Controls = GameObject.Find("HUD_Controls");
			Vector3 controlsPosition = Controls.transform.position;
			controlsPosition.x = 300f;
			Controls.transform.position = controlsPosition;
			GameObject loaderGO = GameObject.Find("Text_loader");
			TextMesh loaderText = (TextMesh)loaderGO.GetComponent("TextMesh");
			GameObject loaderMia = GameObject.Find("VISAGE_mia");
			GameObject loaderVincent = GameObject.Find("VISAGE_vincent");
			GameObject thisCam = GameObject.Find("MainCamera");
			GameObject loadCam = GameObject.Find("LoaderCam");
			// One portrait stays visible: genre 1 hides VISAGE_vincent, and any other value hides
			// VISAGE_mia.
			if (CHARACTER_GENRE == 1)
			{
				loaderVincent.renderer.enabled = false;
			}
			else
			{
				loaderMia.renderer.enabled = false;
			}
			loaderText.text = texte;
			loaderText.characterSize = 0.003f;
			loadCam.camera.enabled = true;
			thisCam.camera.enabled = false;
			yield return new WaitForSeconds(2);
		}
		Application.LoadLevel(NextScene);
	}

	public virtual void Main()
	{
	}
}
