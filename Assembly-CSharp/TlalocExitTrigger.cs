/*
 * Ends the Tlaloc level: the heroine's first entry into this trigger sets Level_End on the main
 * camera script, stores NextScene, and runs a loader that shows a five-line French or four-line
 * English message before loading NextScene.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class TlalocExitTrigger : MonoBehaviour {
	public string NextScene;
	private int CHARACTER_GENRE;
	private int SETTINGS_Language;
	private int SETTINGS_Quality;
	private float SETTINGS_Sound;
	private float SETTINGS_Music;
	private int SETTINGS_Blood;
	private GameObject GO_Cam;
	private mainCamera GO_CamJS;
	/// <summary>
	/// Starts at 0 in Start; switching it to 1 in OnTriggerEnter is what keeps ShowLoader from
	/// running twice.
	/// </summary>
	private int triggered;
	void Start () {
		SETTINGS_Language = PlayerPrefs.GetInt("SETTINGS_Language");
		SETTINGS_Quality = PlayerPrefs.GetInt("SETTINGS_Quality");
		SETTINGS_Sound = PlayerPrefs.GetFloat("SETTINGS_Sound");
		SETTINGS_Music = PlayerPrefs.GetFloat("SETTINGS_Music");
		SETTINGS_Blood = PlayerPrefs.GetInt("SETTINGS_Blood");
		CHARACTER_GENRE = PlayerPrefs.GetInt("CHARACTER_GENRE");
		// Found once here and reused; OnTriggerEnter relies on this component already being
		// cached.
		GO_Cam = GameObject.Find("MainCamera");
		GO_CamJS = (mainCamera)GO_Cam.GetComponent("mainCamera");
		triggered = 0;
	}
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
		if(SETTINGS_Language == 1) texte = "Hey! What's this foolish place!?\r\nAccording to the books in the switch's room,\r\nIt clearly seem Tlalocs isn't really a 'cool god'...\r\nI'll try to learn more about all this in order to escape!"; else texte = "Pfff, quel sport !? \r\nD'après les livres de la bibliothèque ou était \r\nl'activateur, il semble que Tlaloc n'est \r\npas vraiment un dieu sympa... \r\nje vais tacher d'en savoir plus pour pouvoir m'enfuir !";
		// The first second passes before any loader object is looked up, so the scene keeps
		// rendering through the main camera meanwhile.
		yield return new WaitForSeconds(1);
		GameObject loaderWindow = GameObject.Find("LoadWindow");
		if(loaderWindow){
			GameObject Controls = GameObject.Find("HUD_Controls");
			Vector3 controlsPosition = Controls.transform.position;
			controlsPosition.x = 300;
			Controls.transform.position = controlsPosition;
			// HUD_Controls, Text_loader with a TextMesh, both VISAGE objects and both cameras must
			// exist whenever LoadWindow does, since none of these lookups is checked.
			GameObject loaderGO = GameObject.Find("Text_loader");
			TextMesh loaderText = (TextMesh)loaderGO.GetComponent("TextMesh");
			GameObject loaderMia = GameObject.Find("VISAGE_mia");
			GameObject loaderVincent = GameObject.Find("VISAGE_vincent");
			GameObject thisCam = GameObject.Find("MainCamera");
			GameObject loadCam = GameObject.Find("LoaderCam");
			if(CHARACTER_GENRE == 1) loaderVincent.renderer.enabled = false; else loaderMia.renderer.enabled = false;
			
			loaderText.text = texte;
			// The long message is drawn at the same 0.003 size as the shorter ones.
			loaderText.characterSize = 0.003f;
			loadCam.camera.enabled = true;
			thisCam.camera.enabled = false;
			yield return new WaitForSeconds(2);
		}
		Application.LoadLevel(NextScene);
	}
}
