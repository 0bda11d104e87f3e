/*
 * Ends the flee branch: on ActionHeroine's first entry it sets Level_End on the camera script,
 * saves NextScene, waits a second, shows the bilingual loader with the player's character face if
 * a LoadWindow exists, and then loads NextScene.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class FleeExitTrigger : MonoBehaviour {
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
		GO_CamJS = (mainCamera)GO_Cam.GetComponent("mainCamera");
		triggered = 0;
	}
	/// <summary>
	/// Only an object named exactly ActionHeroine counts; other colliders are ignored.
	/// </summary>
	void OnTriggerEnter (Collider collider) {
		if(collider.gameObject.name == "ActionHeroine"){
			if(triggered == 0){
				GO_CamJS.Level_End = 1;
				triggered = 1;
				StartCoroutine ( ShowLoader() );
			}
		}
	}
	IEnumerator ShowLoader () {
		PlayerPrefs.SetString("SETTINGS_LEVEL",NextScene);
		string texte;
		if(SETTINGS_Language == 1) texte = "Life or death, choice seem easy to do...\r\nAnyway i have a bad feeling about this all!\r\n"; else texte = "Entre la mort et la fuite, le choix semble vite fait...\r\npourtant j'ai comme une désagreable impression !\r\n";
		yield return new WaitForSeconds(1);
		GameObject loaderWindow = GameObject.Find("LoadWindow");
		if(loaderWindow){
			GameObject Controls = GameObject.Find("HUD_Controls");
			Vector3 controlsPosition = Controls.transform.position;
			// Only x is overwritten, moving HUD_Controls to x = 300 while y and z stay; Vector3 is
			// a copy, so it must be written back to the transform.
			controlsPosition.x = 300;
			Controls.transform.position = controlsPosition;
			GameObject loaderGO = GameObject.Find("Text_loader");
			TextMesh loaderText = (TextMesh)loaderGO.GetComponent("TextMesh");
			GameObject loaderMia = GameObject.Find("VISAGE_mia");
			GameObject loaderVincent = GameObject.Find("VISAGE_vincent");
			GameObject thisCam = GameObject.Find("MainCamera");
			GameObject loadCam = GameObject.Find("LoaderCam");
			// CHARACTER_GENRE 1 hides Vincent's face so Mia's shows; 0, the default for an unset
			// key, or any other value hides Mia's.
			if(CHARACTER_GENRE == 1) loaderVincent.renderer.enabled = false; else loaderMia.renderer.enabled = false;
			
			loaderText.text = texte;
			loaderText.characterSize = 0.003f;
			loadCam.camera.enabled = true;
			thisCam.camera.enabled = false;
			yield return new WaitForSeconds(2);
		}
		// Reached whether or not the loader was shown.
		Application.LoadLevel(NextScene);
	}
}
