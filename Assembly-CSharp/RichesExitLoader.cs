/*
 * Turns this collider into a level exit that fires once: when the object named ActionHeroine
 * enters, Level_End is set on the mainCamera script, NextScene is saved as SETTINGS_LEVEL, and a
 * coroutine shows the loader message before loading NextScene. Start must run first to cache the
 * language and CHARACTER_GENRE preferences and the camera script read later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RichesExitLoader : MonoBehaviour
{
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
	/// Guard flag: 0 before the first matching entry, then 1 for the life of the object, so the
	/// exit sequence starts only once.
	/// </summary>
	private int triggered;

	public RichesExitLoader ()	{}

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
	public virtual void OnTriggerEnter ( Collider collider  )
	{
		if ( collider.gameObject.name == "ActionHeroine" && triggered == 0 ) {
			GO_CamJS.Level_End = 1;
			triggered = 1;
			StartCoroutine( ShowLoader() );
		}
	}
	public virtual IEnumerator ShowLoader ()
	{
		PlayerPrefs.SetString("SETTINGS_LEVEL",NextScene);
		string texte = null;
		// 1 picks the first message; any other value, 0 for a missing preference included, picks
		// the longer multi-line one.
		if (SETTINGS_Language == 1) {
			texte = "I\'ll soon be rich, covered with glory!" + "\r\n";
			texte = texte + "After all i passed by, i desserve it right!? right!?";
		} else {
			texte = "Mouhaha ! A moi la richesse, ";
			texte = texte + "\r\n";
			texte = texte + "la gloire et la célébrité ! ";
			texte = texte + "\r\n";
			texte = texte + "Après ce que j\'ai enduré, ça les vaux bien non !?";
			texte = texte + "\r\n";
			texte = texte + "non ?!";
		}
		yield return new WaitForSeconds(1);
		GameObject loaderWindow = GameObject.Find("LoadWindow");
		if ( loaderWindow ) {
			//INCRUSTING LOADER WINDOW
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
			if (CHARACTER_GENRE == 1)
			loaderVincent.renderer.enabled = false;
			else
			loaderMia.renderer.enabled = false;
			loaderText.text = texte;
			loaderText.characterSize = 0.003f;
			// Swaps rendering to LoaderCam for the 2-second wait; MainCamera stays disabled
			// through the load that follows.
			loadCam.camera.enabled = true ;
			thisCam.camera.enabled = false ;
			yield return new WaitForSeconds(2f);
			//INCRUSTING LOADER WINDOW
		}
		// Reached on both paths: about 1 second after entry if LoadWindow is absent, about 3
		// seconds (1 + 2) if it is shown.
		Application.LoadLevel( NextScene );
	}
	public virtual void Main () {}
}
