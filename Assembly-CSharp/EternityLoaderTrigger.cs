/*
 * Closes the current level when an object named ActionHeroine enters this trigger, then moves to
 * NextScene through a timed loading screen. Start reads the stored settings and fetches the
 * mainCamera component from the MainCamera object. The trigger callback flags Level_End on that
 * component and launches ShowLoader. ShowLoader saves NextScene under SETTINGS_LEVEL first, then
 * waits one second; it either shows the loader view for two seconds or, if the scene has no
 * LoadWindow, loads at once.
 */
using UnityEngine;
using System.Collections;			

[System.Serializable]
public class EternityLoaderTrigger : MonoBehaviour {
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
// OnTriggerEnter writes Level_End through this reference, so MainCamera must exist and carry a
// mainCamera component when Start runs.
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
if (SETTINGS_Language == 1)	texte = "Will it ever have a end?\r\nHold on! an eternity of honor desserve it!\r\n"; else texte = "A se demander où ça s'arrête, \r\nmais allez, une éternité d'honneurs et de récompenses \r\nen vallent bien le détour";
yield return new WaitForSeconds(1);
	
	GameObject loaderWindow = GameObject.Find("LoadWindow");
	if (loaderWindow )
	{
	GameObject Controls = GameObject.Find("HUD_Controls");
	var controlsPosition = Controls.transform.position;
	controlsPosition.x = 300;
	// Only x changes, to 300; y and z keep their values because the position is copied, edited and
	// written back as a whole Vector3.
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
	thisCam.camera.enabled = false;
	
	yield return new WaitForSeconds(2);
	}
	Application.LoadLevel(NextScene);

	}

	public virtual void Main (){}
}
