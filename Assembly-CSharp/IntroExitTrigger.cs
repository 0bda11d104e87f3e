/*
 * When the object named ActionHeroine enters this trigger, it sets Level_End on the main camera's
 * mainCamera component, saves NextScene under SETTINGS_LEVEL, shows a loader with a story line in
 * the chosen language and the chosen character's face, then loads NextScene. The triggered flag
 * limits this to once per scene.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class IntroExitTrigger : MonoBehaviour {
	public string NextScene;
	private int CHARACTER_GENRE;
	private int SETTINGS_Language;
	private int SETTINGS_Quality;
	private float SETTINGS_Sound;
	private float SETTINGS_Music;
	private int SETTINGS_Blood;
	private GameObject GO_Cam;
	private mainCamera GO_CamJS;
	private int triggered;
	void Start () {
		SETTINGS_Language = PlayerPrefs.GetInt("SETTINGS_Language");
		SETTINGS_Quality = PlayerPrefs.GetInt("SETTINGS_Quality");
		SETTINGS_Sound = PlayerPrefs.GetFloat("SETTINGS_Sound");
		SETTINGS_Music = PlayerPrefs.GetFloat("SETTINGS_Music");
		SETTINGS_Blood = PlayerPrefs.GetInt("SETTINGS_Blood");
		CHARACTER_GENRE = PlayerPrefs.GetInt("CHARACTER_GENRE");
		GO_Cam = GameObject.Find("MainCamera");
		// Needs an object named MainCamera that carries a mainCamera component, or the cast here
		// and the write in OnTriggerEnter fail.
		GO_CamJS = (mainCamera)GO_Cam.GetComponent("mainCamera");
		triggered = 0;
	}
	void OnTriggerEnter (Collider collider) {
		if(collider.gameObject.name == "ActionHeroine"){
			if(triggered == 0){
				GO_CamJS.Level_End = 1;
				// Set before the coroutine starts, so further entries during the transition start
				// no second loader.
				triggered = 1;
				StartCoroutine ( ShowLoader() );
			}
		}
	}
	IEnumerator ShowLoader () {
		// Saved before any wait, so the stored level already points at NextScene during the loader
		// delay.
		PlayerPrefs.SetString("SETTINGS_LEVEL",NextScene);
		string texte;
		// A language value of 1 picks English; any other value, including 0 from an unset key,
		// picks French.
		if(SETTINGS_Language == 1) texte = "Ok, now i know hot to move and such...\r\nNow, could i know what i am doing in this place\r\nand WHY undeads things talk to me about a god?"; else texte = "Bien bien bien, \r\nmaintenant je sais comment bouger, toussa...\r\nSi je pouvais savoir ce que je fais ici \r\net pourquoi un squelette me parle d'un dieu ?";
		yield return new WaitForSeconds(1);
		GameObject loaderWindow = GameObject.Find("LoadWindow");
		// Without LoadWindow the loader is skipped and NextScene loads after 1 second; with it,
		// after 1 + 2 = 3 seconds.
		if(loaderWindow){
			GameObject Controls = GameObject.Find("HUD_Controls");
			Vector3 controlsPosition = Controls.transform.position;
			controlsPosition.x = 300;
			Controls.transform.position = controlsPosition;
			GameObject loaderGO = GameObject.Find("Text_loader");
			TextMesh loaderText = (TextMesh)loaderGO.GetComponent("TextMesh");
			GameObject loaderMia = GameObject.Find("VISAGE_mia");
			GameObject loaderVincent = GameObject.Find("VISAGE_vincent");
			GameObject thisCam = GameObject.Find("MainCamera");
			GameObject loadCam = GameObject.Find("LoaderCam");
			if(CHARACTER_GENRE == 1) loaderVincent.renderer.enabled = false; else loaderMia.renderer.enabled = false;
			
			loaderText.text = texte;
			loaderText.characterSize = 0.003f;
			loadCam.camera.enabled = true;
			thisCam.camera.enabled = false;
			yield return new WaitForSeconds(2);
		}
		Application.LoadLevel(NextScene);
	}
}
