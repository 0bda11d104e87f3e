/*
 * Ends the boulder level: on the heroine's first entry it sets Level_End, stores NextScene, and
 * after 1 second either shows the loader with the character face and a French or English message
 * for 2 more seconds, or, if there is no LoadWindow, loads at once.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class BoulderExitTrigger : MonoBehaviour {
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
	/// Guards the transition; once it is 1 it stays 1 until the scene is replaced.
	/// </summary>
	private int triggered;
	void Start () {
		SETTINGS_Language = PlayerPrefs.GetInt("SETTINGS_Language");
		SETTINGS_Quality = PlayerPrefs.GetInt("SETTINGS_Quality");
		SETTINGS_Sound = PlayerPrefs.GetFloat("SETTINGS_Sound");
		SETTINGS_Music = PlayerPrefs.GetFloat("SETTINGS_Music");
		SETTINGS_Blood = PlayerPrefs.GetInt("SETTINGS_Blood");
		CHARACTER_GENRE = PlayerPrefs.GetInt("CHARACTER_GENRE");
		GO_Cam = GameObject.Find("MainCamera");
		// GetComponent by string returns Component, so the explicit cast to mainCamera is needed.
		GO_CamJS = (mainCamera)GO_Cam.GetComponent("mainCamera");
		triggered = 0;
	}
	void OnTriggerEnter (Collider collider) {
		if(collider.gameObject.name == "ActionHeroine"){
			// Level_End and the flag are set in the same frame the heroine enters, before any
			// wait.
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
		// SETTINGS_Language was read in Start, so a language change after the scene starts is not
		// reflected.
		if(SETTINGS_Language == 1) texte = "How can this be so sadistic and cunning!?\r\nMaking me run like this with boulder !?\r\nIt is not a f...ing film!\r\nHollywood already did this and it did not worked!"; else texte = "Non mais ho !? Hein !? Mais !?\r\nC'est quoi ces boules folles !?\r\nQuel esprit tordu a pu créer un endroit aussi \r\nsadique !?";
		yield return new WaitForSeconds(1);
		GameObject loaderWindow = GameObject.Find("LoadWindow");
		if(loaderWindow){
			GameObject Controls = GameObject.Find("HUD_Controls");
			Vector3 controlsPosition = Controls.transform.position;
			// Moves HUD_Controls to x = 300; the position is copied, edited and reassigned because
			// Vector3 is a struct.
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
