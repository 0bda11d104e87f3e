/*
 * Ends the level once the heroine touches this trigger, records NextScene as the reached level,
 * and shows a loading screen with the chosen face and a line in the saved language before loading
 * NextScene. Start caches the saved settings and the main camera's mainCamera component.
 * OnTriggerEnter uses them and starts the ShowLoader coroutine. ShowLoader waits one second, swaps
 * cameras if a LoadWindow object exists, waits two more seconds, and then loads.
 */
using UnityEngine;
using System.Collections;			

[System.Serializable]
public class FinalApproachLoaderTrigger : MonoBehaviour {
public string	NextScene;
private int		CHARACTER_GENRE;
private int		SETTINGS_Language;
private int		SETTINGS_Quality;
private float	SETTINGS_Sound;
private float	SETTINGS_Music;
private int		SETTINGS_Blood;
private GameObject	GO_Cam;
private mainCamera	GO_CamJS;
/// <summary>
/// One-shot guard: it is 0 until the first qualifying entry and then 1, so repeated contacts never
/// restart the loader.
/// </summary>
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
if (collider.gameObject.name == "ActionHeroine" && triggered == 0)	{
GO_CamJS.Level_End = 1;
triggered = 1;
StartCoroutine_Auto(ShowLoader () );

}
	}
	
	public virtual IEnumerator ShowLoader (){
PlayerPrefs.SetString("SETTINGS_LEVEL", NextScene);
string texte = null;	
// Language 1 selects the English line; any other value, including 0 when the key was never saved,
// selects French.
if (SETTINGS_Language == 1)	texte = "Ok... one more step, i'm closer than ever!\r\nI'll get the eternal reward, I AM the Choosen ONE!"; else texte = "Allez, encore un effort, \r\nj'y suis presque à ce Tlaloc maudit !\r\n A moi la récompense ! je suis l'élu !!";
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
	// Genre 1 hides the Vincent face and keeps Mia's; every other value hides Mia's.
	if (CHARACTER_GENRE == 1) 	loaderVincent.renderer.enabled = false;
	else														loaderMia.renderer.enabled = false;
	loaderText.text = texte;
	loaderText.characterSize = 0.003f;
	loadCam.camera.enabled = true;
	thisCam.camera.enabled = false;
	
	yield return new WaitForSeconds(2);
	}
	Application.LoadLevel(NextScene);

	}

	public virtual void Main (){}
}
