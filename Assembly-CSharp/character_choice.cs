/*
 * Runs a two-character choice scene. Start adds the "loader" scene, resets several PlayerPrefs
 * keys, reads the stored settings, and then applies the language labels, the quality level and the
 * two audio sources. Until a choice is made, Update sometimes shows one of six messages for three
 * seconds. Pressing escape returns to "title". A simple tap on "choiceMia" or "choiceVincent" runs
 * On_SimpleTap. It locks the choice, stores CHARACTER_GENRE, kills the other character with its
 * trap and optional blood, and mutes all audio. It then shows the loader window text if that
 * window exists, and loads the level named in SETTINGS_LEVEL.
 */
using UnityEngine;
using System.Collections;

public class character_choice : MonoBehaviour {

	public GameObject Vincent;
	public GameObject Mia;
	public GameObject SangVincent;
	public GameObject SangMia;
	public GameObject ChoiceVincent;
	public GameObject ChoiceMia;

	public GameObject[] messages;
	public GameObject[] EffetsFX;
	public GameObject blood;

	public AudioClip[] EffectsSonores;
	
	public int choosed;
	public trappe_wall_pusher_trap PiegeMia;
	public trappe_wall_pusher_trap PiegeVincent;

	public AudioSource effectSound;
	public AudioSource effectMusic;

	private int SETTINGS_Language;
	private int SETTINGS_Quality;
	private float SETTINGS_Sound;
	private float SETTINGS_Music;
	private int SETTINGS_Blood;

	private string SETTINGS_LEVEL;
	
	
	// Use this for initialization
	public virtual void Start () {

		// The additive load keeps this scene alive. The tap handler looks up LoadWindow before it
		// touches any of the other loader objects, and skips them when LoadWindow is not found.
		Application.LoadLevelAdditiveAsync("loader");	
		// The key is written and then read straight back, so SETTINGS_LEVEL is "000_Tutoriel"
		// here, and both tap branches load that level.
		PlayerPrefs.SetString("SETTINGS_LEVEL","000_Tutoriel");
		SETTINGS_LEVEL = PlayerPrefs.GetString("SETTINGS_LEVEL");

		EasyTouch.SetOtherReceiverObject(this.gameObject);
		PlayerPrefs.SetInt("SETTINGS_Tuto",0);
		PlayerPrefs.SetInt("SETTING_Item1",0);
		PlayerPrefs.SetInt("SETTING_Item2",0);

		// GetInt and GetFloat return 0 for missing keys. On a first run that gives language 0 (the
		// French labels), quality level 0, and muted sound and music.
		SETTINGS_Language = PlayerPrefs.GetInt("SETTINGS_Language");
		SETTINGS_Quality = PlayerPrefs.GetInt("SETTINGS_Quality");

		SETTINGS_Sound = PlayerPrefs.GetFloat("SETTINGS_Sound");			
		SETTINGS_Music = PlayerPrefs.GetFloat("SETTINGS_Music");

		SETTINGS_Blood = PlayerPrefs.GetInt("SETTINGS_Blood");

		activeLangue(SETTINGS_Language);
		QualitySettings.SetQualityLevel(SETTINGS_Quality);

		// A positive value plays, unmutes and sets the volume. A stored 0 only mutes, so the
		// source is never started.
		if(SETTINGS_Sound > 0){
			     effectSound.audio.Play();
				 effectSound.audio.mute = false;
				effectSound.volume = SETTINGS_Sound; }
		else     effectSound.audio.mute = true;
	
		if(SETTINGS_Music > 0){
				effectMusic.audio.Play();
				effectMusic.audio.mute = false;
				effectMusic.volume = SETTINGS_Music; }
		else	effectMusic.audio.mute = true;

	}
	
	
	// Update is called once per frame
	public virtual void Update () {
		
		// Random.value lies in [0,1], so TheRand lies in 0..500. Values 0–5 pass, which is about a
		// 1.2% chance per frame, and they index messages, so messages needs at least six entries.
		int TheRand = (int)Mathf.Floor( Random.value * 500 );
		
		// Each hit starts a new coroutine, so several messages can be visible at once. An earlier
		// coroutine for the same index can also hide a message that was shown again later.
		if(TheRand < 6 && choosed == 0) StartCoroutine(showMessage(TheRand));
		
		if(Input.GetKey("escape")) Application.LoadLevel("title");
	
	}
	
	public virtual IEnumerator showMessage(int resultat){
		
		messages[resultat].renderer.enabled=true;
		
		yield return new WaitForSeconds(3);
		
		messages[resultat].renderer.enabled=false;
		
	}
	
	/// <summary>
	/// This is a coroutine, so the waits below spread the death, mute and loader steps over several
	/// seconds of frames.
	/// </summary>
	public virtual IEnumerator On_SimpleTap(Gesture gesture) {

		if(gesture.pickObject) {

			string myLevelName = gesture.pickObject.name;
			
			// choosed is set before the first yield, so any tap during the sequence fails this
			// check and is ignored.
			if(myLevelName == "choiceMia" && choosed == 0) {

				choosed = 1;

				// The two branches use indexes 0–3, so EffectsSonores needs at least four clips.
				effectSound.PlayOneShot(EffectsSonores[1]);
				effectSound.PlayOneShot(EffectsSonores[2]);

				// CHARACTER_GENRE is 1 after choosing Mia and 2 after choosing Vincent.
				PlayerPrefs.SetInt("CHARACTER_GENRE",1);
				
				Vincent.animation.Play("Girl_dying_1");
				Mia.animation.Play("danse");
				
				// Setting etat to 1 makes the trap's FixedUpdate run MoveUp from the next fixed
				// step.
				PiegeVincent.etat = 1;

				// Blood effects appear only when SETTINGS_Blood is exactly 2. They spawn 0.9 and
				// 0.5 units above the dying character, and blood keeps only the second instance.
				if(SETTINGS_Blood == 2)blood = (GameObject)Instantiate(EffetsFX[0], new Vector3(Vincent.transform.position.x,Vincent.transform.position.y + 0.9f,Vincent.transform.position.z), Quaternion.Euler(0, 0, 0));
				if(SETTINGS_Blood == 2)blood = (GameObject)Instantiate(EffetsFX[1], new Vector3(Vincent.transform.position.x,Vincent.transform.position.y + 0.5f,Vincent.transform.position.z), Quaternion.Euler(0, 0, 0));
				
				yield return new WaitForSeconds(2.5f);
				if(SETTINGS_Blood == 2) SangVincent.renderer.enabled = true;

				yield return new WaitForSeconds(0.5f);

				// This mutes every active AudioSource found, including effectSound and
				// effectMusic.
				AudioSource[] soundsSourcesMia = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
				foreach (AudioSource _itemMia in soundsSourcesMia){
				    _itemMia.mute = true;
				}

				GameObject loaderWindow;

				// Screens narrower than 1000 pixels wait 2 s here, and wider ones wait 1 s.
				if(Screen.width < 1000 ) yield return new WaitForSeconds(2);
				else yield return new WaitForSeconds(1);

				loaderWindow = GameObject.Find("LoadWindow");

				if(loaderWindow) {
				GameObject loaderGO = GameObject.Find("Text_loader");
				TextMesh loaderText = loaderGO.GetComponent<TextMesh>();

				GameObject loaderMia = GameObject.Find("VISAGE_mia");
				GameObject loaderVincent = GameObject.Find("VISAGE_vincent");

				GameObject thisCam = GameObject.Find("Main Camera");
				GameObject loadCam = GameObject.Find("LoaderCam");

				// Hides the face of the character that was not chosen.
				loaderVincent.renderer.enabled = false;

				// Language 1 gets English and any other value gets French, matching activeLangue.
				if(SETTINGS_Language == 1) loaderText.text = "Poor guy... thanks choosing me!\r\nMy head hurt so much.\r\nWhat the heck am i here?";
				else loaderText.text = "Ouf ! Merci de m'avoir choisie !\r\nJe n'aurais pas voulu finir comme ce garçon !\r\nMais... que fais-je ici ?";

				loaderText.characterSize = 0.0035f;

				// Switches rendering to LoaderCam for the 3-second text before the level loads.
				loadCam.camera.enabled = true;
				thisCam.camera.enabled = false;
				yield return new WaitForSeconds(3);
				}

				Application.LoadLevel(SETTINGS_LEVEL);	
				
			}else if (myLevelName == "choiceVincent" && choosed == 0) {
				
				// Mirrors the Mia branch with the roles swapped: clips 0 and 3, genre 2, Mia dies,
				// PiegeMia fires, and Mia's face is hidden on the loader.
				choosed = 1;

				effectSound.PlayOneShot(EffectsSonores[0]);
				effectSound.PlayOneShot(EffectsSonores[3]);

				PlayerPrefs.SetInt("CHARACTER_GENRE",2);
				
				Mia.animation.Play("Girl_dying_1");
				Vincent.animation.Play("danse");
				
				PiegeMia.etat = 1;
				if(SETTINGS_Blood == 2) blood = (GameObject)Instantiate(EffetsFX[0], new Vector3(Mia.transform.position.x,Mia.transform.position.y + 0.9f,Mia.transform.position.z), Quaternion.Euler(0, 0, 0));
				if(SETTINGS_Blood == 2)blood = (GameObject)Instantiate(EffetsFX[1], new Vector3(Mia.transform.position.x,Mia.transform.position.y + 0.5f,Mia.transform.position.z), Quaternion.Euler(0, 0, 0));
				
				yield return new WaitForSeconds(2.5f);
				if(SETTINGS_Blood == 2) SangMia.renderer.enabled = true;

				yield return new WaitForSeconds(0.5f);

				AudioSource[] soundsSourcesVincent = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
				foreach (AudioSource _itemVincent in soundsSourcesVincent){
				    _itemVincent.mute = true;
				}

				GameObject loaderWindowV;
				if(Screen.width < 1000 ) yield return new WaitForSeconds(2);
				else yield return new WaitForSeconds(1);

				loaderWindowV = GameObject.Find("LoadWindow");
				if(loaderWindowV) {
				GameObject loaderGOV = GameObject.Find("Text_loader");
				TextMesh loaderTextV = loaderGOV.GetComponent<TextMesh>();

				GameObject loaderMiaV = GameObject.Find("VISAGE_mia");
				GameObject loaderVincentV = GameObject.Find("VISAGE_vincent");

				GameObject thisCamV = GameObject.Find("Main Camera");
				GameObject loadCamV = GameObject.Find("LoaderCam");

				loaderMiaV.renderer.enabled = false;

				if(SETTINGS_Language == 1)loaderTextV.text = "Thanks choosing me, i dont want to become\r\ndead meat like this girl!\r\nWell... now, where am i?";
				else loaderTextV.text = "Pauvre fille... dieux soient loués, \r\nvous m'avez choisi!\r\nAllez, il est temps de trouver un moyen \r\nde sortir de ce lieu !";

				loaderTextV.characterSize = 0.0035f;

				loadCamV.camera.enabled = true;
				thisCamV.camera.enabled = false;
				yield return new WaitForSeconds(3);
				}

				Application.LoadLevel(SETTINGS_LEVEL);	
				
			}
			
		}
	
	}

	/// <summary>
	/// Language 1 writes English labels and any other value writes French. Each label is found by
	/// object name, so Text_choose, Text_vincent and Text_mia must exist with a TextMesh.
	/// </summary>
	public virtual void activeLangue(int language){
		GameObject textGO = null;
		TextMesh textMesh = null;
		if(language == 1){
			textGO = GameObject.Find("Text_choose");
			textMesh = textGO.GetComponent<TextMesh>();
			textMesh.text = "Who am i ?";

			textGO = GameObject.Find("Text_vincent");
			textMesh = textGO.GetComponent<TextMesh>();
			textMesh.text = "A man ?";

			textGO = GameObject.Find("Text_mia");
			textMesh = textGO.GetComponent<TextMesh>();
			textMesh.text = "A woman ?";

		}else{
			textGO = GameObject.Find("Text_choose");
			textMesh = textGO.GetComponent<TextMesh>();
			textMesh.text = "Qui suis je ?";

			textGO = GameObject.Find("Text_vincent");
			textMesh = textGO.GetComponent<TextMesh>();
			textMesh.text = "Un homme ?";

			textGO = GameObject.Find("Text_mia");
			textMesh = textGO.GetComponent<TextMesh>();
			textMesh.text = "Une femme ?";
		}
	}
}
