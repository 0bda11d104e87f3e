/*
 * Switches from this level to NextScene when the heroine enters the trigger, with a loader screen
 * between them. Fields filled in Start from PlayerPrefs choose the face (CHARACTER_GENRE) and the
 * text language (SETTINGS_Language), and triggered makes the sequence run once. ShowLoader keeps a
 * fixed order: save SETTINGS_LEVEL, wait one second, show the loader view if LoadWindow exists,
 * wait two seconds, then load.
 */
using UnityEngine;
using System.Collections;			

[System.Serializable]
public class RetryLoaderTrigger : MonoBehaviour {
public string	NextScene;
private int		CHARACTER_GENRE;
private int		SETTINGS_Language;
private int		SETTINGS_Quality;
private float	SETTINGS_Sound;
private float	SETTINGS_Music;
private int		SETTINGS_Blood;
private GameObject	GO_Cam;
private mainCamera	GO_CamJS;
private int		triggered;

	public virtual void Start () {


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
	
	public virtual void OnTriggerEnter ( Collider collider   ){
// Both conditions must hold: colliders with any other name are ignored, and after the first match
// triggered stays 1 for this object's life.
if (collider.gameObject.name == "ActionHeroine" && triggered == 0)	{
GO_CamJS.Level_End = 1;
triggered = 1;
StartCoroutine_Auto(ShowLoader () );

}
	}
	
	public virtual IEnumerator ShowLoader (){
PlayerPrefs.SetString("SETTINGS_LEVEL", NextScene);
string texte = null;	
if (SETTINGS_Language == 1)	texte = "Hu? I already get there!?\r\nWhat's this all about!?"; else texte = "Hu ? Que fais-je à nouveau ici ? \r\nQu'est ce que c'est que cette histoire ?";
yield return new WaitForSeconds(1);
	
	GameObject loaderWindow = GameObject.Find("LoadWindow");
	if (loaderWindow )
	{
	GameObject Controls = GameObject.Find("HUD_Controls");
	var controlsPosition = Controls.transform.position;
	controlsPosition.x = 300;
	Controls.transform.position = controlsPosition;

	GameObject loaderGO = GameObject.Find("Text_loader");	
	TextMesh loaderText = (TextMesh)loaderGO.GetComponent("TextMesh");
	GameObject loaderMia = GameObject.Find("VISAGE_mia");
	GameObject loaderVincent = GameObject.Find("VISAGE_vincent");
	GameObject thisCam = GameObject.Find("MainCamera");
	GameObject loadCam = GameObject.Find("LoaderCam");
	if (CHARACTER_GENRE == 1) 	loaderVincent.renderer.enabled = false;
	else														loaderMia.renderer.enabled = false;
	loaderText.text = texte;
	loaderText.characterSize = 0.003f;
	loadCam.camera.enabled = true;
	// Rendering moves to LoaderCam for the two-second wait; LoadLevel then replaces the whole
	// scene, cameras included.
	thisCam.camera.enabled = false;
	
	yield return new WaitForSeconds(2);
	}
	Application.LoadLevel(NextScene);

	}

	public virtual void Main (){}
}
