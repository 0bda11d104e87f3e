/*
 * Runs a touch-driven title menu. It seeds or restores saved settings in PlayerPrefs, finds a
 * persistent HUD of legacy GUITexture and GUIText elements by name, and shows one panel at a time
 * by moving panel roots between x = 0 and x = 300. Awake loads a joystick scene chosen by screen
 * width and caches the HUD references, retrying each second until an object named FullHUD exists;
 * Start then applies the saved quality and audio. Once the HUD is loaded, Update starts
 * checkButtons every frame, which routes new touches by the optionActivated state and then starts
 * checkKeyboard. Choosing Play, by touch or Space, mutes audio, shows a loading caption and loads
 * the saved level or a character-choice scene.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Menu controller. optionActivated decides which panel accepts touches, and GUILOADED holds back
/// the per-frame menu work until every HUD reference is cached.
/// </summary>
[System.Serializable]
public class title : MonoBehaviour {
	
	public GameObject ResetWindows;
	public GameObject QuitWindows;
	
	public GameObject GUI_Quitter;
	public GameObject GUI_Options;
	public GameObject GUI_Control;
	public GameObject GUI_Main;
	public GameObject GUI_Credits;
	public GameObject GUI_Reset;
	
	/// <summary>
	/// Menu state read by Update and checkButtons: 0 main menu, 1 options, 2 quit prompt, 3
	/// credits, 4 reset prompt, 99 launching. No touch branch and no Escape prompt reacts to 99.
	/// </summary>
	public int optionActivated;
	/// <summary>
	/// Its volume is the saved effects level. Start plays it only when that level is above zero,
	/// and the effects options mute, stop or set its volume.
	/// </summary>
	public AudioSource effectSound;
	/// <summary>
	/// Its volume is the saved music level. The effects options also touch it, because they change
	/// every AudioSource and then give music its own volume back.
	/// </summary>
	public AudioSource effectMusic;

	/// <summary>
	/// Loaded from PlayerPrefs. A value of 1 or 2, together with a saved level name, resumes that
	/// level with the matching caption; any other value leads to the character-choice scene. Reset
	/// writes 0.
	/// </summary>
	private int CHARACTER_GENRE;
	/// <summary>
	/// Found by name in Start. Update plays random animations on it without a null check, so an
	/// object named skeletonDark must exist once GUILOADED is 1.
	/// </summary>
	private GameObject skeleton;
	
	/// <summary>
	/// 1 is English and 2 is French in activeLangue. PlayerPrefs gives 0 for a missing key, and
	/// Start treats that 0 as a first run that needs defaults.
	/// </summary>
	private int SETTINGS_Language;
	/// <summary>
	/// Unity quality level index. The menu offers 3, 4 and 5, and Start caps a saved 5 down to 4 on
	/// screens narrower than 1000 pixels.
	/// </summary>
	private int SETTINGS_Quality;
	/// <summary>
	/// Effects volume. The options panel writes only 0, 0.25, 0.5 or 1, and updateOptions compares
	/// against exactly those values.
	/// </summary>
	private float SETTINGS_Sound;
	private float SETTINGS_Music;
	/// <summary>
	/// Stored as 1 or 2 from the options panel; activeLangue labels choice 51 "Off" and choice 52
	/// "On".
	/// </summary>
	private int SETTINGS_Blood;
	/// <summary>
	/// Stored as 1 or 2, labelled normal and inverse by the 71 and 72 captions. A stored 0 is
	/// rewritten to 1 in Start.
	/// </summary>
	private int SETTING_Camera;
	/// <summary>
	/// Swipe speed 1, 2 or 3 from checkboxes 61 to 63. It is only saved and shown here.
	/// </summary>
	private int SETTINGS_CamSpeed;
	
	/// <summary>
	/// GUITexture buttons cached by getGUIObjects. checkButtons hit-tests touch positions against
	/// them.
	/// </summary>
	private GUITexture GUIOption_Button;
	private GUITexture GUIReset_Button;
	private GUITexture GUICredits_Button;
	private GUITexture GUIPlay_Button;
	private GUITexture GUIMainFacebook;
	private GUITexture GUIMainTwitter;
	private GUITexture GUIOption_BoutonFermer;
	private GUITexture GUIOption_BoutonQuitter;
	private GUITexture GUIOption_Facebook;
	private GUITexture GUIOption_Twitter;
	/// <summary>
	/// Checkbox textures. The first digit is the option group and the second the choice within it,
	/// and they pair with the captions of the same digits in activeLangue; for example 21, 22 and
	/// 23 are low, medium and high quality.
	/// </summary>
	private GUITexture GUI_11_check;
	private GUITexture GUI_12_check;
	private GUITexture GUI_21_check;
	private GUITexture GUI_22_check;
	private GUITexture GUI_23_check;
	private GUITexture GUI_31_check;
	private GUITexture GUI_32_check;
	private GUITexture GUI_33_check;
	private GUITexture GUI_34_check;
	private GUITexture GUI_41_check;
	private GUITexture GUI_42_check;
	private GUITexture GUI_43_check;
	private GUITexture GUI_44_check;
	private GUITexture GUI_51_check;
	private GUITexture GUI_52_check;
	private GUITexture GUI_61_check;
	private GUITexture GUI_62_check;
	private GUITexture GUI_63_check;
	private GUITexture GUI_71_check;
	private GUITexture GUI_72_check;
	private GUITexture GUIQuitter_BoutonQuitterNon;
	private GUITexture GUIQuitter_BoutonQuitterOui;
	private GUITexture GUIReset_BoutonResetOui;
	private GUITexture GUIReset_BoutonResetNon;
	private GUITexture Credits_BoutonBack;
	

	/// <summary>
	/// Touch loop state is kept in fields, not locals, so every checkButtons coroutine shares it. i
	/// is also the counter of the reset loop that clears message flags.
	/// </summary>
	private Touch touch ;
	private int countTouchs;
	int i;
	
	/// <summary>
	/// Set to 1 by getGUIObjects once every reference is cached. Until then Update only keeps the
	/// Control panel parked.
	/// </summary>
	int	GUILOADED;
	
	/// <summary>
	/// Index 0 is drawn for unselected choices and index 1 for the selected one, so at least two
	/// textures must be assigned.
	/// </summary>
	public Texture[] checkbox;
	
	/// <summary>
	/// Assigned in the Inspector. getGUIObjects enables it only after the HUD is fully wired.
	/// </summary>
	public GUILayer GUILayerCam;

	//Script start
	public void  Start ()
	{
	GUILOADED = 0;
	// Adds the scene named loader to the open scene without unloading it.
	// Application.LoadLevelAdditive finishes in the next frame, so that scene's objects cannot be
	// found yet during this call.
	Application.LoadLevelAdditive ("loader");
	// PlayerPrefs.GetInt returns 0 for a missing key, so a language of 0 means no settings have
	// been saved yet.
	SETTINGS_Language = PlayerPrefs.GetInt("SETTINGS_Language");
	if (SETTINGS_Language == 0)
	{
     // First run: every setting gets a default and is saved at once, so later runs take the else
     // branch.
     SETTINGS_Language = 1 ;
     PlayerPrefs.SetInt("SETTINGS_Language",SETTINGS_Language);
     SETTINGS_Quality = 5 ;
     PlayerPrefs.SetInt("SETTINGS_Quality",SETTINGS_Quality);
     SETTINGS_Sound = 0.5F ;
     PlayerPrefs.SetFloat("SETTINGS_Sound",SETTINGS_Sound);
     PlayerPrefs.SetFloat("SETTINGS_Sound",SETTINGS_Sound);
     SETTINGS_Music = 0.5F ;
     PlayerPrefs.SetFloat("SETTINGS_Music",SETTINGS_Music);
     SETTINGS_Blood = 2 ;
     PlayerPrefs.SetInt("SETTINGS_Blood",SETTINGS_Blood);
     SETTING_Camera = 1 ;
     PlayerPrefs.SetInt("SETTING_Camera",SETTING_Camera);
     SETTINGS_CamSpeed = 2 ;
     PlayerPrefs.SetInt("SETTINGS_CamSpeed",SETTINGS_CamSpeed);
     // SETTINGS_LEVEL is the scene loaded when a character is already chosen. It starts as the
     // name 000_Tutoriel.
     PlayerPrefs.SetString("SETTINGS_LEVEL","000_Tutoriel");
	}
	  else
    {
     	// Settings were saved before, so they are read back unchanged.
     	SETTINGS_Language = PlayerPrefs.GetInt("SETTINGS_Language");
     	SETTINGS_Quality = PlayerPrefs.GetInt("SETTINGS_Quality");
     	SETTINGS_Sound = PlayerPrefs.GetFloat("SETTINGS_Sound");
     	SETTINGS_Music = PlayerPrefs.GetFloat("SETTINGS_Music");
     	SETTINGS_Blood = PlayerPrefs.GetInt("SETTINGS_Blood");
     	SETTING_Camera = PlayerPrefs.GetInt("SETTING_Camera");
     	SETTINGS_CamSpeed = PlayerPrefs.GetInt("SETTINGS_CamSpeed");
     }
     
     // A missing camera key reads as 0, which matches neither camera checkbox in updateOptions, so
     // it is forced to 1 and saved.
     if (SETTING_Camera == 0)
     {
     PlayerPrefs.SetInt("SETTING_Camera",1);
     SETTING_Camera = 1;
     }
	// Read again on every start. The reset branch in checkButtons writes 0 to this key.
	CHARACTER_GENRE = PlayerPrefs.GetInt ("CHARACTER_GENRE");	

	// Narrow screens are capped at quality 4 and the cap is saved. For example a width of 800 with
	// a saved 5 becomes 4; getGUIObjects also hides checkbox 23 for these widths.
	if (Screen.width < 1000)
	{
	 if (SETTINGS_Quality > 4)
	 {
	 	SETTINGS_Quality = 4 ;
	    PlayerPrefs.SetInt("SETTINGS_Quality",4);
	 }
	}
	// Applies the level as an index into the project's quality list.
	QualitySettings.SetQualityLevel(SETTINGS_Quality);	
	
	// An effects level above zero plays and unmutes the source at that volume. At 0 the source is
	// muted and never started.
	if (SETTINGS_Sound > 0)
	{
	effectSound.audio.Play();
  	effectSound.audio.mute = false;
  	effectSound.volume = SETTINGS_Sound;
  	}
  	else
  	effectSound.audio.mute = true;
  	// Music follows the same rule: it plays only at a level above zero, otherwise it is muted.
  	if (SETTINGS_Music > 0)
	{
	effectMusic.audio.Play();
  	effectMusic.audio.mute = false;
  	effectMusic.volume = SETTINGS_Music;
  	}
  	else
  	effectMusic.audio.mute = true;
	
	// The object must be named skeletonDark. Update animates it from the moment GUILOADED becomes
	// 1.
	skeleton = GameObject.Find("skeletonDark");
	
	EasyTouch.SetOtherReceiverObject(gameObject);
	}
	
	/// <summary>
	/// Unity calls Awake before Start, so the joystick scene request and the first HUD lookup
	/// happen before Start reads the saved settings.
	/// </summary>
	public void  Awake ()
	{
	// Screen width picks the joystick scene: above 1199 loads joy1280, 991 to 1199 loads joy1024,
	// 841 to 990 loads joy854, and 791 to 840 loads joy800; anything narrower falls through to
	// joy480. For example a width of 990 fails the second test, since it is not above 990, and
	// loads joy854.
	if (Screen.width>1199)
	Application.LoadLevelAdditive ("joy1280");
	else if (Screen.width<1200 && Screen.width>990)
	Application.LoadLevelAdditive ("joy1024");
	else if (Screen.width<991 && Screen.width>840)
	Application.LoadLevelAdditive ("joy854");
	else if (Screen.width<841 && Screen.width>790)
	Application.LoadLevelAdditive ("joy800");
	else
	Application.LoadLevelAdditive ("joy480");	
	
	// If FullHUD is not yet in the scene, this call only schedules a retry.
	getGUIObjects();
	}
	
	public  void  getGUIObjects ()
	{
	// FullHUD anchors the menu. Until it appears nothing else can be looked up, so the method
	// tries again a second later through redoGetGUIObjects.
	GameObject FullHUD = GameObject.Find("FullHUD");
	if (!(FullHUD))
	{
	StartCoroutine(redoGetGUIObjects());
	}
	else
	{
	// Keeps the HUD alive across LoadLevel. For that reason the launch code in checkButtons and
	// checkKeyboard destroys it explicitly before loading the next scene.
	DontDestroyOnLoad(FullHUD);
	GameObject buttonGO = null;
	
	Rect rect;
	
	// Puts the HUD root at x = 0. Panels are then shown at x = 0 and parked at x = 300.
	Vector3 pos = FullHUD.transform.position;
     pos.x = 0;
     FullHUD.transform.position = pos;
	
	// Removes the restart button and its caption from the title HUD. Nothing in this script
	// handles them.
	buttonGO = GameObject.Find("BoutonRestart");
	UnityEngine.Object.Destroy(buttonGO);
	buttonGO = GameObject.Find("TexteRestart");
	UnityEngine.Object.Destroy(buttonGO);
	
	
	// Every lookup below uses an exact object name and casts GetComponent's result. A missing
	// object throws here, before GUILOADED is set, so Update's menu work never starts.
	buttonGO = GameObject.Find("MainBoutonOptions");
	GUIOption_Button = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	// The panel roots found here overwrite whatever the public fields held from the Inspector.
	GUI_Options = GameObject.Find("HUD_Options");
	GUI_Control = GameObject.Find("HUD_Controls");
	GUI_Quitter = GameObject.Find("HUD_Quitter");
	GUI_Main = GameObject.Find("HUD_Main");
	GUI_Credits = GameObject.Find("HUD_Credits");
	GUI_Reset = GameObject.Find("HUD_Reset");
	buttonGO = GameObject.Find("MainBoutonReset");
	GUIReset_Button = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("MainBoutonCredits");
	GUICredits_Button = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("MainBoutonPlay");
	GUIPlay_Button = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("MainTwitter");
	GUIMainTwitter = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("MainFacebook");
	GUIMainFacebook = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("BoutonResetNon");
	GUIReset_BoutonResetNon = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("BoutonResetOui");
	GUIReset_BoutonResetOui = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));	
	buttonGO = GameObject.Find("MainBoutonBack");
	Credits_BoutonBack = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	
	//GUI options buttons init	
	buttonGO = GameObject.Find("BoutonFermer");
	GUIOption_BoutonFermer = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("BoutonQuitter");
	GUIOption_BoutonQuitter = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("Facebook");
	GUIOption_Facebook = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("Twitter");
	GUIOption_Twitter = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	
	//GUI checkboxes init
	buttonGO = GameObject.Find("11_check");
	GUI_11_check = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("12_check");
	GUI_12_check = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("21_check");
	GUI_21_check = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("22_check");
	GUI_22_check = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("23_check");
	GUI_23_check = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
     // On screens under 1000 pixels wide the high-quality checkbox is disabled and moved 1000
     // pixels right through its pixel inset. This matches the quality cap in Start and the width
     // test on its touch branch.
     if (Screen.width < 1000)
	 {
     GUI_23_check.enabled = false;
		rect = GUI_23_check.pixelInset;
     	rect.x = 1000;
     	GUI_23_check.pixelInset = rect;
	 }
	buttonGO = GameObject.Find("31_check");
	GUI_31_check = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("32_check");
	GUI_32_check = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("33_check");
	GUI_33_check = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("34_check");
	GUI_34_check = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("41_check");
	GUI_41_check = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("42_check");
	GUI_42_check = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("43_check");
	GUI_43_check = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("44_check");
	GUI_44_check = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("51_check");
	GUI_51_check = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("52_check");
	GUI_52_check = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("61_check");
	GUI_61_check = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("62_check");
	GUI_62_check = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("63_check");
	GUI_63_check = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("71_check");
	GUI_71_check = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("72_check");
	GUI_72_check = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("BoutonQuitterNon");
	GUIQuitter_BoutonQuitterNon = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));
	buttonGO = GameObject.Find("BoutonQuitterOui");
	GUIQuitter_BoutonQuitterOui = (GUITexture)buttonGO.GetComponent(typeof(GUITexture));		

     // Every panel change in this script repeats this layout. The shown panel sits at x = 0 and
     // the others at x = 300; legacy GUI elements are placed in viewport space, where 0 to 1 spans
     // the screen width, so 300 is far off screen.
     pos = GUI_Options.transform.position;
     pos.x = 300;
     GUI_Options.transform.position = pos;
     pos = GUI_Control.transform.position;
     pos.x = 300;
     GUI_Control.transform.position = pos;
     pos = GUI_Quitter.transform.position;
     pos.x = 300;
     GUI_Quitter.transform.position = pos;
     pos = GUI_Main.transform.position;
     pos.x = 0;
     GUI_Main.transform.position = pos;
     pos = GUI_Credits.transform.position;
     pos.x = 300;
     GUI_Credits.transform.position = pos;
     pos = GUI_Reset.transform.position;
     pos.x = 300;
     GUI_Reset.transform.position = pos;

	// Starts in the main-menu state, then writes the captions in the current language and ticks
	// the checkboxes that match the settings fields.
	optionActivated = 0;
	activeLangue(SETTINGS_Language);
	updateOptions();	
	// The GUILayer draws the GUITexture and GUIText elements, and it is switched on only once
	// everything is wired.
	GUILayerCam.enabled = true;
	
	// From this point Update runs the skeleton animations, the Escape prompt and touch handling.
	GUILOADED = 1;

	//	change gui 3D to disable
	ChangeGUI("HUD_Quitter",0);
	// Besides being parked, the hidden panels have their children's GUITexture and GUIText
	// components disabled, so only the main panel's children are drawn.
	ChangeGUI("HUD_Options",0);
	ChangeGUI("HUD_Credits",0);
	ChangeGUI("HUD_Controls",0);
	ChangeGUI("HUD_Reset",0);
	ChangeGUI("HUD_Main",1);	
	}
	}
	
	/// <summary>
	/// Finds a panel root by name and switches the enabled flag of each direct child's GUITexture,
	/// or of its GUIText when it has no GUITexture. Mode 0 disables and any other value enables.
	/// Grandchildren are left alone, and the named object must exist or the loop throws.
	/// </summary>
	public  void  ChangeGUI (string thisGUIParent, int mode)
	{
	GameObject tempGUIGO = GameObject.Find(thisGUIParent);

	// subelements
						 	
		foreach (Transform child in tempGUIGO.transform)
		{
		// A child with both components only has its GUITexture switched.
		if (child.GetComponent(typeof(GUITexture)))
		{
		// disable
			if (mode==0)
			{
			((GUITexture)child.GetComponent(typeof(GUITexture))).enabled = false;
			}
		// enable
			else
			{
			((GUITexture)child.GetComponent(typeof(GUITexture))).enabled = true;
			}
		}
		else if (child.GetComponent(typeof(GUIText)))
		{
		// disable
			if (mode==0)
			{
			((GUIText)child.GetComponent(typeof(GUIText))).enabled = false;
			}
		// enable
			else
			{
			((GUIText)child.GetComponent(typeof(GUIText))).enabled = true;
			}
		}		
		
		}
	}
	
	/// <summary>
	/// Retry loop for getGUIObjects. It waits one second and tries again, and it repeats each
	/// second until FullHUD exists.
	/// </summary>
	public  IEnumerator  redoGetGUIObjects ()
	{
	yield return new WaitForSeconds (1);
	getGUIObjects();
	}
	
	//Script update
	public void  Update ()
	{
	// Runs every frame, even before the HUD loads. The Control panel is held at x = 300, so no
	// menu state shows it.
	if (GUI_Control)
	{
	if (GUI_Control.transform.position.x != 300)
	{
	Vector3 pos;
     pos = GUI_Control.transform.position;
     pos.x = 300;
     GUI_Control.transform.position = pos;
	}
	}
	// Skeleton animation, Escape handling and touch checks wait until getGUIObjects has finished.
	if (GUILOADED == 1)
	{
	int skeletonNum ;
	// Random.value lies between 0 and 1 inclusive, so skeletonNum is 0 to 500. On each frame 3 or
	// 4 plays gethit, 2 plays attack and 0 plays dance, while 1 or anything from 5 up plays
	// nothing. For example a value of 0.007 gives floor(3.5) = 3, a hit reaction.
	skeletonNum = Mathf.FloorToInt(Random.value * 500);
	if (skeletonNum < 5 && skeletonNum > 2)
	skeleton.animation.Play("gethit");
	if (skeletonNum < 3 && skeletonNum > 1)
	skeleton.animation.Play("attack");
	if (skeletonNum < 1)
	skeleton.animation.Play("dance");
	
	// GetKey stays true while Escape is held. Switching the state to 2 stops the prompt from being
	// reapplied, and state 99 keeps it away during a launch.
	if (Input.GetKey("escape") && optionActivated != 2 && optionActivated != 99)
	{
	// Escape opens the quit prompt from the main menu, options, credits or reset, and parks every
	// other panel.
	ChangeGUI("HUD_Quitter",1);
	
	Vector3 pos;
     pos = GUI_Options.transform.position;
     pos.x = 300;
     GUI_Options.transform.position = pos;
     pos = GUI_Control.transform.position;
     pos.x = 300;
     GUI_Control.transform.position = pos;
     pos = GUI_Quitter.transform.position;
     pos.x = 0;
     GUI_Quitter.transform.position = pos;
     pos = GUI_Main.transform.position;
     pos.x = 300;
     GUI_Main.transform.position = pos;
     pos = GUI_Credits.transform.position;
     pos.x = 300;
     GUI_Credits.transform.position = pos;
     pos = GUI_Reset.transform.position;
     pos.x = 300;
     GUI_Reset.transform.position = pos;	
	
	optionActivated = 2;
	}
	
	// A new checkButtons coroutine starts every frame. It normally ends within the frame; only the
	// launch branch stays alive across frames through its wait.
	StartCoroutine(checkButtons());
	}
	}
	
	/// <summary>
	/// Handles touches that begin this frame and picks the branch by optionActivated. Each touch is
	/// tested only against the current panel's buttons, and the first button hit in the else-if
	/// chain wins. It is a coroutine only so the launch branch can wait before loading a scene.
	/// </summary>
	public  IEnumerator  checkButtons ()
	{
	if (Input.touchCount >0 )
		{
		// Every touch is scanned. Two fingers landing in the same frame can trigger two actions,
		// and the second is judged against the state the first one left.
		countTouchs = Input.touchCount ;
		
		for(i=0;i<countTouchs;i++)
			{
			touch = Input.GetTouch(i);
			
		    // Main menu: Options, Credits and Reset each show their panel and set states 1, 3 and
		    // 4. Play and the two link buttons are checked last.
		    if (optionActivated == 0 && touch.phase == TouchPhase.Began)
		    {
		    if ( GUIOption_Button.HitTest( touch.position ))
				{
				// MODIFIERS GUI
				ChangeGUI("HUD_Options",1);
				
				// Only HUD_Options moves to x = 0.
				Vector3 pos;
     			pos = GUI_Options.transform.position;
     			pos.x = 0;
     			GUI_Options.transform.position = pos;
     			pos = GUI_Control.transform.position;
     			pos.x = 300;
     			GUI_Control.transform.position = pos;
     			pos = GUI_Quitter.transform.position;
     			pos.x = 300;
     			GUI_Quitter.transform.position = pos;
     			pos = GUI_Main.transform.position;
     			pos.x = 300;
     			GUI_Main.transform.position = pos;
     			pos = GUI_Credits.transform.position;
     			pos.x = 300;
     			GUI_Credits.transform.position = pos;
     			pos = GUI_Reset.transform.position;
     			pos.x = 300;
     			GUI_Reset.transform.position = pos;
				
				optionActivated = 1;
				}
			else if ( GUICredits_Button.HitTest( touch.position ))
				{
				// MODIFIERS GUI
				ChangeGUI("HUD_Credits",1);
				
				// The credits panel becomes the one at x = 0.
				Vector3 pos;
     			pos = GUI_Options.transform.position;
     			pos.x = 300;
     			GUI_Options.transform.position = pos;
     			pos = GUI_Control.transform.position;
     			pos.x = 300;
     			GUI_Control.transform.position = pos;
     			pos = GUI_Quitter.transform.position;
     			pos.x = 300;
     			GUI_Quitter.transform.position = pos;
     			pos = GUI_Main.transform.position;
     			pos.x = 300;
     			GUI_Main.transform.position = pos;
     			pos = GUI_Credits.transform.position;
     			pos.x = 0;
     			GUI_Credits.transform.position = pos;
     			pos = GUI_Reset.transform.position;
     			pos.x = 300;
     			GUI_Reset.transform.position = pos;
				
				
				optionActivated = 3;
				}
			else if ( GUIReset_Button.HitTest( touch.position ))
				{
				// MODIFIERS GUI
				ChangeGUI("HUD_Reset",1);
				
				// The reset confirmation panel is brought to x = 0.
				Vector3 pos;
     			pos = GUI_Options.transform.position;
     			pos.x = 300;
     			GUI_Options.transform.position = pos;
     			pos = GUI_Control.transform.position;
     			pos.x = 300;
     			GUI_Control.transform.position = pos;
     			pos = GUI_Quitter.transform.position;
     			pos.x = 300;
     			GUI_Quitter.transform.position = pos;
     			pos = GUI_Main.transform.position;
     			pos.x = 300;
     			GUI_Main.transform.position = pos;
     			pos = GUI_Credits.transform.position;
     			pos.x = 300;
     			GUI_Credits.transform.position = pos;
     			pos = GUI_Reset.transform.position;
     			pos.x = 0;
     			GUI_Reset.transform.position = pos;
     			
				
				optionActivated = 4;
				}
			else
				{
				// LAUNCH GAME
				if ( GUIPlay_Button.HitTest( touch.position ))
					{
					// Play parks every panel, Main included, so none stays visible behind the
					// loading view.
					Vector3 pos;
     				pos = GUI_Options.transform.position;
     				pos.x = 300;
     				GUI_Options.transform.position = pos;
     				pos = GUI_Control.transform.position;
     				pos.x = 300;
     				GUI_Control.transform.position = pos;
     				pos = GUI_Quitter.transform.position;
     				pos.x = 300;
     				GUI_Quitter.transform.position = pos;
     				pos = GUI_Main.transform.position;
     				pos.x = 300;
     				GUI_Main.transform.position = pos;
     				pos = GUI_Credits.transform.position;
     				pos.x = 300;
     				GUI_Credits.transform.position = pos;
     				pos = GUI_Reset.transform.position;
     				pos.x = 300;
     				GUI_Reset.transform.position = pos;	
					
					// CHANGE SOUND EFFECTS
					AudioSource[] soundsSourcesPlay= UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
					int count = 0 ;
                	for(count = 0 ; count < soundsSourcesPlay.Length ; count ++)
					soundsSourcesPlay[count].mute = true;

					// State 99 blocks every touch branch and the Escape prompt in the coroutines
					// started on later frames while this one waits.
					optionActivated = 99;
											
					GameObject loaderWindow = null;
					// If no LoadWindow exists, nothing below runs: the menu stays hidden, muted
					// and in state 99.
					loaderWindow = GameObject.Find("LoadWindow");
					
					if (loaderWindow)
					{
					// Once LoadWindow is found, these objects are used without null checks, so all
					// of them must exist.
					GameObject loaderGO = GameObject.Find("Text_loader");
					TextMesh loaderText = (TextMesh)loaderGO.GetComponent("TextMesh");
					GameObject loaderMia = GameObject.Find("VISAGE_mia");
					GameObject loaderVincent = GameObject.Find("VISAGE_vincent");
					GameObject thisCam = GameObject.Find("Main Camera");
					GameObject loadCam = GameObject.Find("LoaderCam");
					// FullHUD was kept with DontDestroyOnLoad, so it has to be destroyed here or
					// it would carry over into the next scene.
					GameObject myDestroyGui = GameObject.Find("FullHUD");
					Destroy(myDestroyGui);
					// GetString returns an empty string for a missing key. In that case even a
					// chosen character takes the character-choice path.
					var SETTINGS_LEVEL = PlayerPrefs.GetString("SETTINGS_LEVEL");
					// Genre 1 hides the face named VISAGE_vincent and leaves the other face shown.
					// The caption is English for language 1 and French for any other value.
					if (CHARACTER_GENRE == 1 && SETTINGS_LEVEL != string.Empty)
					{
					loaderVincent.renderer.enabled = false;
					if (SETTINGS_Language == 1)
					loaderText.text = "Time to get on the temple again...\r\nI'll try to stay alive.";
					else
					loaderText.text = "Il est temps de retourner dans le temple...\r\nJe vais faire de mon mieux pour me sauver !";
					// The caption size is set and the view switches to LoaderCam before the
					// two-second wait, so the loading view shows while the level is pending.
					loaderText.characterSize = 0.0035f;
					loadCam.camera.enabled=true;
                	thisCam.camera.enabled=false;
					yield return new WaitForSeconds (2);
					Application.LoadLevel(SETTINGS_LEVEL);
					}
					else if (CHARACTER_GENRE == 2 && SETTINGS_LEVEL != string.Empty)
					{
					loaderMia.renderer.enabled = false;
					if (SETTINGS_Language == 1)
					loaderText.text = "Time to chew some gum and...\r\nWhoops, wrong game !";
					else
					loaderText.text = "Il est temps de prendre un chewing gum et...\r\nOups mauvais jeu !";
					loaderText.characterSize = 0.0035f;
					loadCam.camera.enabled=true;
                	thisCam.camera.enabled=false;
					yield return new WaitForSeconds (2);
					Application.LoadLevel(SETTINGS_LEVEL);
					}
					else
					{
					// With no character or no saved level, the caption moves to a fixed local
					// position, both faces are hidden, and the intro text shows for three seconds
					// before the characterChoice scene opens.
					Vector3 loaderPos = loaderText.transform.localPosition;
					loaderPos.x = -0.18f;
					loaderPos.y = 0.25f;
					loaderText.transform.localPosition = loaderPos;
					
					loaderMia.renderer.enabled = false;
					loaderVincent.renderer.enabled = false;
					if (SETTINGS_Language == 1)
					loaderText.text = "Waking up from a nightmare,\r\n I dont even remember who am I. \r\nTime to retrieve my pieces of memory back...";
					else
					loaderText.text = "Me réveillant d'un long cauchemard,\r\n Je ne me souviens même plus de qui je suis.\r\nIl est temps de retrouver les lambeaux\r\nde ma mémoire...";
					loaderText.characterSize = 0.0035f;
					loadCam.camera.enabled=true;
                	thisCam.camera.enabled=false;
					yield return new WaitForSeconds (3);
					Application.LoadLevel("characterChoice");
					}
					}
					}
				// External links
				else if ( GUIMainFacebook.HitTest( touch.position ))
					{
					// The link buttons open an address through Application.OpenURL and leave the
					// menu state unchanged.
					Application.OpenURL("https://facebook.example/pages/gamepage/");
					}
				else if ( GUIMainTwitter.HitTest( touch.position ))
					{
					Application.OpenURL("https://twitter.example/gamepage");
					}
				}
			}
			else if (optionActivated == 1 && touch.phase == TouchPhase.Began)
			{
			// Close Option GUI
			if ( GUIOption_BoutonFermer.HitTest( touch.position ))
				{
				// MODIFIERS GUI
				ChangeGUI("HUD_Options",0);
				// Close returns to the main menu in state 0 and disables the options children.
				Vector3 pos;
     			pos = GUI_Options.transform.position;
     			pos.x = 300;
     			GUI_Options.transform.position = pos;
     			pos = GUI_Control.transform.position;
     			pos.x = 300;
     			GUI_Control.transform.position = pos;
     			pos = GUI_Quitter.transform.position;
     			pos.x = 300;
     			GUI_Quitter.transform.position = pos;
     			pos = GUI_Main.transform.position;
     			pos.x = 0;
     			GUI_Main.transform.position = pos;
     			pos = GUI_Credits.transform.position;
     			pos.x = 300;
     			GUI_Credits.transform.position = pos;
     			pos = GUI_Reset.transform.position;
     			pos.x = 300;
     			GUI_Reset.transform.position = pos;
     			
				
				
				optionActivated = 0;
				}
			else if ( GUIOption_BoutonQuitter.HitTest( touch.position ))
				{
				// MODIFIERS GUI
				ChangeGUI("HUD_Quitter",1);
				// The Quit button in options jumps straight to the quit prompt, state 2.
				Vector3 pos;
     			pos = GUI_Options.transform.position;
     			pos.x = 300;
     			GUI_Options.transform.position = pos;
     			pos = GUI_Control.transform.position;
     			pos.x = 300;
     			GUI_Control.transform.position = pos;
     			pos = GUI_Quitter.transform.position;
     			pos.x = 0;
     			GUI_Quitter.transform.position = pos;
     			pos = GUI_Main.transform.position;
     			pos.x = 300;
     			GUI_Main.transform.position = pos;
     			pos = GUI_Credits.transform.position;
     			pos.x = 300;
     			GUI_Credits.transform.position = pos;
     			pos = GUI_Reset.transform.position;
     			pos.x = 300;
     			GUI_Reset.transform.position = pos;
     			
				
				optionActivated = 2;
				}	
			else if ( GUIOption_Facebook.HitTest( touch.position ))
				{
				Application.OpenURL("https://facebook.example/pages/gamepage/");
				}
			else if ( GUIOption_Twitter.HitTest( touch.position ))
				{
				Application.OpenURL("https://twitter.example/gamepage");
				}				
			else if ( GUI_11_check.HitTest( touch.position ))
				{
				// The language choice is saved, applied to every caption at once through
				// activeLangue, and shown in its pair of checkboxes.
				SETTINGS_Language = 1 ;
				PlayerPrefs.SetInt("SETTINGS_Language",SETTINGS_Language);
				activeLangue(SETTINGS_Language);
				GUI_11_check.texture = checkbox[1];
				GUI_12_check.texture = checkbox[0];
				}
			else if ( GUI_12_check.HitTest( touch.position ))
				{
				SETTINGS_Language = 2 ;
				PlayerPrefs.SetInt("SETTINGS_Language",SETTINGS_Language);
				activeLangue(SETTINGS_Language);
				GUI_11_check.texture = checkbox[0];
				GUI_12_check.texture = checkbox[1];
				}
			else if ( GUI_21_check.HitTest( touch.position ))
				{
				// Quality levels 3, 4 and 5 are applied at once through QualitySettings and saved.
				SETTINGS_Quality = 3 ;
				PlayerPrefs.SetInt("SETTINGS_Quality",SETTINGS_Quality);
				QualitySettings.SetQualityLevel(SETTINGS_Quality);
				GUI_21_check.texture = checkbox[1];
				GUI_22_check.texture = checkbox[0];
				GUI_23_check.texture = checkbox[0];
				}
			else if ( GUI_22_check.HitTest( touch.position ))
				{
				SETTINGS_Quality = 4 ;
				PlayerPrefs.SetInt("SETTINGS_Quality",SETTINGS_Quality);
				QualitySettings.SetQualityLevel(SETTINGS_Quality);
				GUI_21_check.texture = checkbox[0];
				GUI_22_check.texture = checkbox[1];
				GUI_23_check.texture = checkbox[0];
				}
			else if ( GUI_23_check.HitTest( touch.position ) && Screen.width > 1000)
				{
				// This branch also needs a screen wider than 1000 pixels. On narrower screens the
				// checkbox is disabled and moved away by getGUIObjects.
				SETTINGS_Quality = 5 ;
				PlayerPrefs.SetInt("SETTINGS_Quality",SETTINGS_Quality);
				QualitySettings.SetQualityLevel(SETTINGS_Quality);
				GUI_21_check.texture = checkbox[0];
				GUI_22_check.texture = checkbox[0];
				GUI_23_check.texture = checkbox[1];
				}
			else if ( GUI_31_check.HitTest( touch.position ))
				{
				// Effects off mutes every AudioSource in the loaded scenes, music included. The
				// music source is then unmuted and restarted if the music level is above zero, so
				// only the effects stay silent.
				SETTINGS_Sound = 0 ;
				AudioSource[] soundsSources= UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
				int count2 = 0 ;
                for(count2 = 0 ; count2 < soundsSources.Length ; count2 ++)
					soundsSources[count2].mute = true;
				PlayerPrefs.SetFloat("SETTINGS_Sound",SETTINGS_Sound);
				GUI_31_check.texture = checkbox[1];
				GUI_32_check.texture = checkbox[0];
				GUI_33_check.texture = checkbox[0];
				GUI_34_check.texture = checkbox[0];
				effectSound.mute = true;
				effectSound.Stop();
				if (SETTINGS_Music > 0)
                {	
				effectMusic.mute = false;
				if (!effectMusic.isPlaying)
				effectMusic.Play();
				effectMusic.volume = SETTINGS_Music;
				}
				else
				{
				effectMusic.mute = true;
				effectMusic.Stop();
				}
				}
			else if ( GUI_32_check.HitTest( touch.position ))
				{
				// Low effects unmutes every source, music included, and sets its volume to 0.25.
				// effectMusic then gets its own volume back from SETTINGS_Music; without that step
				// music would follow the effects level, for example 0.25 instead of a saved 1.
				SETTINGS_Sound = 0.25f ;
				AudioSource[] soundsSources2= UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
				int count3 = 0 ;
                for(count3 = 0 ; count3 < soundsSources2.Length ; count3 ++)
                {
					soundsSources2[count3].mute = false;
					soundsSources2[count3].volume = SETTINGS_Sound ;
				}
				PlayerPrefs.SetFloat("SETTINGS_Sound",SETTINGS_Sound);
				GUI_31_check.texture = checkbox[0];
				GUI_32_check.texture = checkbox[1];
				GUI_33_check.texture = checkbox[0];
				GUI_34_check.texture = checkbox[0];
				effectSound.mute = false;
				effectSound.volume = SETTINGS_Sound;
				if (SETTINGS_Music > 0)
                {	
				effectMusic.mute = false;
				if (!effectMusic.isPlaying)
				effectMusic.Play();
				effectMusic.volume = SETTINGS_Music;
				}
				else
				{
				effectMusic.mute = true;
				effectMusic.Stop();
				}
				}
			else if ( GUI_33_check.HitTest( touch.position ))
				{
				// Medium effects, 0.5, goes through the same steps in the same order.
				SETTINGS_Sound = 0.5f ;
				AudioSource[] soundsSources3= UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
				int count4 = 0 ;
                for(count4 = 0 ; count4 < soundsSources3.Length ; count4 ++)
                {
					soundsSources3[count4].mute = false;
					soundsSources3[count4].volume = SETTINGS_Sound ;
				}
				PlayerPrefs.SetFloat("SETTINGS_Sound",SETTINGS_Sound);
				GUI_31_check.texture = checkbox[0];
				GUI_32_check.texture = checkbox[0];
				GUI_33_check.texture = checkbox[1];
				GUI_34_check.texture = checkbox[0];
				effectSound.mute = false;
				effectSound.volume = SETTINGS_Sound;
				if (SETTINGS_Music > 0)
                {	
				effectMusic.mute = false;
				if (!effectMusic.isPlaying)
				effectMusic.Play();
				effectMusic.volume = SETTINGS_Music;
				}
				else
				{
				effectMusic.mute = true;
				effectMusic.Stop();
				}
				}
			else if ( GUI_34_check.HitTest( touch.position ))
				{
				// High effects, 1, goes through the same steps.
				SETTINGS_Sound = 1 ;
				AudioSource[] soundsSources4= UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
				int count5 = 0 ;
                for(count5 = 0 ; count5 < soundsSources4.Length ; count5 ++)
                {
					soundsSources4[count5].mute = false;
					soundsSources4[count5].volume = SETTINGS_Sound ;
				}
				PlayerPrefs.SetFloat("SETTINGS_Sound",SETTINGS_Sound);
				GUI_31_check.texture = checkbox[0];
				GUI_32_check.texture = checkbox[0];
				GUI_33_check.texture = checkbox[0];
				GUI_34_check.texture = checkbox[1];
				effectSound.mute = false;
				effectSound.volume = SETTINGS_Sound;
				if (SETTINGS_Music > 0)
                {	
				effectMusic.mute = false;
				if (!effectMusic.isPlaying)
				effectMusic.Play();
				effectMusic.volume = SETTINGS_Music;
				}
				else
				{
				effectMusic.mute = true;
				effectMusic.Stop();
				}
				}
			else if ( GUI_41_check.HitTest( touch.position ))
				{
				// The music choices touch only effectMusic. A level of 0 mutes and stops it.
				SETTINGS_Music = 0 ;
				PlayerPrefs.SetFloat("SETTINGS_Music",SETTINGS_Music);
				GUI_41_check.texture = checkbox[1];
				GUI_42_check.texture = checkbox[0];
				GUI_43_check.texture = checkbox[0];
				GUI_44_check.texture = checkbox[0];
				effectMusic.mute = true;
				effectMusic.Stop();
				}
			else if ( GUI_42_check.HitTest( touch.position ))
				{
				// 0.25 unmutes the music, restarts it if it had stopped, and sets its volume.
				SETTINGS_Music = 0.25f ;
				PlayerPrefs.SetFloat("SETTINGS_Music",SETTINGS_Music);
				GUI_41_check.texture = checkbox[0];
				GUI_42_check.texture = checkbox[1];
				GUI_43_check.texture = checkbox[0];
				GUI_44_check.texture = checkbox[0];
				effectMusic.mute = false;
				if (!effectMusic.isPlaying)
				effectMusic.Play();
				effectMusic.volume = SETTINGS_Music;
				}
			else if ( GUI_43_check.HitTest( touch.position ))
				{
				// 0.5 follows the same steps.
				SETTINGS_Music = 0.5f ;
				PlayerPrefs.SetFloat("SETTINGS_Music",SETTINGS_Music);
				GUI_41_check.texture = checkbox[0];
				GUI_42_check.texture = checkbox[0];
				GUI_43_check.texture = checkbox[1];
				GUI_44_check.texture = checkbox[0];
				effectMusic.mute = false;
				if (!effectMusic.isPlaying)
				effectMusic.Play();
				effectMusic.volume = SETTINGS_Music;
				}
			else if ( GUI_44_check.HitTest( touch.position ))
				{
				// 1 follows the same steps.
				SETTINGS_Music = 1 ;
				PlayerPrefs.SetFloat("SETTINGS_Music",SETTINGS_Music);
				GUI_41_check.texture = checkbox[0];
				GUI_42_check.texture = checkbox[0];
				GUI_43_check.texture = checkbox[0];
				GUI_44_check.texture = checkbox[1];
				effectMusic.mute = false;
				if (!effectMusic.isPlaying)
				effectMusic.Play();
				effectMusic.volume = SETTINGS_Music;
				}
			else if ( GUI_51_check.HitTest( touch.position ))
				{
				// The blood choice is only saved and ticked here; nothing else in this script
				// reads it.
				SETTINGS_Blood = 1 ;
				PlayerPrefs.SetInt("SETTINGS_Blood",SETTINGS_Blood);
				GUI_51_check.texture = checkbox[1];
				GUI_52_check.texture = checkbox[0];
				}
			else if ( GUI_52_check.HitTest( touch.position ))
				{
				SETTINGS_Blood = 2 ;
				PlayerPrefs.SetInt("SETTINGS_Blood",SETTINGS_Blood);
				GUI_51_check.texture = checkbox[0];
				GUI_52_check.texture = checkbox[1];
				}
			else if ( GUI_61_check.HitTest( touch.position ))
				{
				// The swipe speed is only saved and ticked here. Other than updateOptions, nothing
				// in this script reads it back.
				SETTINGS_CamSpeed = 1 ;
				PlayerPrefs.SetInt("SETTINGS_CamSpeed",SETTINGS_CamSpeed);
				GUI_61_check.texture = checkbox[1];
				GUI_62_check.texture = checkbox[0];
				GUI_63_check.texture = checkbox[0];
				}
			else if ( GUI_62_check.HitTest( touch.position ))
				{
				SETTINGS_CamSpeed = 2 ;
				PlayerPrefs.SetInt("SETTINGS_CamSpeed",SETTINGS_CamSpeed);
				GUI_61_check.texture = checkbox[0];
				GUI_62_check.texture = checkbox[1];
				GUI_63_check.texture = checkbox[0];
				}
			else if ( GUI_63_check.HitTest( touch.position ))
				{
				SETTINGS_CamSpeed = 3 ;
				PlayerPrefs.SetInt("SETTINGS_CamSpeed",SETTINGS_CamSpeed);
				GUI_61_check.texture = checkbox[0];
				GUI_62_check.texture = checkbox[0];
				GUI_63_check.texture = checkbox[1];
				}
			else if ( GUI_71_check.HitTest( touch.position ))
				{
				// The camera choice is stored under the key SETTING_Camera, without the S.
				SETTING_Camera = 1 ;
				PlayerPrefs.SetInt("SETTING_Camera",SETTING_Camera);
				GUI_71_check.texture = checkbox[1];
				GUI_72_check.texture = checkbox[0];
				}
			else if ( GUI_72_check.HitTest( touch.position ))
				{
				SETTING_Camera = 2 ;
				PlayerPrefs.SetInt("SETTING_Camera",SETTING_Camera);
				GUI_71_check.texture = checkbox[0];
				GUI_72_check.texture = checkbox[1];
				}
			}
			// Quit
			else if (optionActivated == 2 && touch.phase == TouchPhase.Began)
			{
			// Quit prompt: No returns to the main menu in state 0.
			if ( GUIQuitter_BoutonQuitterNon.HitTest( touch.position ))
				{
				// MODIFIERS GUI
				ChangeGUI("HUD_Quitter",0);
				Vector3 pos;
     			pos = GUI_Options.transform.position;
     			pos.x = 300;
     			GUI_Options.transform.position = pos;
     			pos = GUI_Control.transform.position;
     			pos.x = 300;
     			GUI_Control.transform.position = pos;
     			pos = GUI_Quitter.transform.position;
     			pos.x = 300;
     			GUI_Quitter.transform.position = pos;
     			pos = GUI_Main.transform.position;
     			pos.x = 0;
     			GUI_Main.transform.position = pos;
     			pos = GUI_Credits.transform.position;
     			pos.x = 300;
     			GUI_Credits.transform.position = pos;
     			pos = GUI_Reset.transform.position;
     			pos.x = 300;
     			GUI_Reset.transform.position = pos;
     			
				
				optionActivated = 0;
				}
			else if ( GUIQuitter_BoutonQuitterOui.HitTest( touch.position ))
				{
				// MODIFIERS GUI
				ChangeGUI("HUD_Quitter",0);
				// Yes parks every panel and calls Application.Quit, which does nothing inside the
				// editor.
				Vector3 pos;
     			pos = GUI_Options.transform.position;
     			pos.x = 300;
     			GUI_Options.transform.position = pos;
     			pos = GUI_Control.transform.position;
     			pos.x = 300;
     			GUI_Control.transform.position = pos;
     			pos = GUI_Quitter.transform.position;
     			pos.x = 300;
     			GUI_Quitter.transform.position = pos;
     			pos = GUI_Main.transform.position;
     			pos.x = 300;
     			GUI_Main.transform.position = pos;
     			pos = GUI_Credits.transform.position;
     			pos.x = 300;
     			GUI_Credits.transform.position = pos;
     			pos = GUI_Reset.transform.position;
     			pos.x = 300;
     			GUI_Reset.transform.position = pos;
     			
				
				optionActivated = 0;
				Application.Quit();
				}	
			}
			// Credits
			else if (optionActivated == 3 && touch.phase == TouchPhase.Began)
			{
			// In the credits state, Back is the only button checked.
			if ( Credits_BoutonBack.HitTest( touch.position ))
				{
				// MODIFIERS GUI
				ChangeGUI("HUD_Credits",0);
				Vector3 pos;
     			pos = GUI_Options.transform.position;
     			pos.x = 300;
     			GUI_Options.transform.position = pos;
     			pos = GUI_Control.transform.position;
     			pos.x = 300;
     			GUI_Control.transform.position = pos;
     			pos = GUI_Quitter.transform.position;
     			pos.x = 300;
     			GUI_Quitter.transform.position = pos;
     			pos = GUI_Main.transform.position;
     			pos.x = 0;
     			GUI_Main.transform.position = pos;
     			pos = GUI_Credits.transform.position;
     			pos.x = 300;
     			GUI_Credits.transform.position = pos;
     			pos = GUI_Reset.transform.position;
     			pos.x = 300;
     			GUI_Reset.transform.position = pos;
     			
				optionActivated = 0;
				}
			}
			// Reset
			else if (optionActivated == 4 && touch.phase == TouchPhase.Began)
			{
			// Reset Yes first returns the menu to the main panel, then clears the saved progress
			// and quits.
			if ( GUIReset_BoutonResetOui.HitTest( touch.position ))
				{
				// MODIFIERS GUI
				ChangeGUI("HUD_Reset",0);
	 			Vector3 pos;
     			pos = GUI_Options.transform.position;
     			pos.x = 300;
     			GUI_Options.transform.position = pos;
     			pos = GUI_Control.transform.position;
     			pos.x = 300;
     			GUI_Control.transform.position = pos;
     			pos = GUI_Quitter.transform.position;
     			pos.x = 300;
     			GUI_Quitter.transform.position = pos;
     			pos = GUI_Main.transform.position;
     			pos.x = 0;
     			GUI_Main.transform.position = pos;
     			pos = GUI_Credits.transform.position;
     			pos.x = 300;
     			GUI_Credits.transform.position = pos;
     			pos = GUI_Reset.transform.position;
     			pos.x = 300;
     			GUI_Reset.transform.position = pos;
     			
				optionActivated = 0;

					// Clears the character choice, two item keys and 667 message flags. Settings
					// and SETTINGS_LEVEL are kept, but with CHARACTER_GENRE at 0 the next launch
					// goes to character choice.
					CHARACTER_GENRE = 0;
					PlayerPrefs.SetInt ("CHARACTER_GENRE", CHARACTER_GENRE);
					PlayerPrefs.SetInt ("SETTING_Item1",0);
					PlayerPrefs.SetInt ("SETTING_Item2",0);
					string num = null;
					// The keys run from MESSAGE_000 to MESSAGE_666, padded to three digits: i = 7
					// gives 007, 42 gives 042 and 123 gives 123.
					for(i=0;i<667;i++)
					{
					if (i<10)
					num = ("00" + i);
					else if (i<100)
					num = ("0" + i);
					else
					num = ("" + i);
					PlayerPrefs.SetInt ("MESSAGE_" + num, 0);
					}
					// The reset caption written in activeLangue tells the player the game must be
					// restarted, and quitting here ends the session.
					Application.Quit();
		        }
		        else if ( GUIReset_BoutonResetNon.HitTest( touch.position ))
					{
					// No only returns to the main menu.
					ChangeGUI("HUD_Reset",0);
	 				Vector3 pos;
     				pos = GUI_Options.transform.position;
     				pos.x = 300;
     				GUI_Options.transform.position = pos;
     				pos = GUI_Control.transform.position;
     				pos.x = 300;
     				GUI_Control.transform.position = pos;
     				pos = GUI_Quitter.transform.position;
     				pos.x = 300;
     				GUI_Quitter.transform.position = pos;
     				pos = GUI_Main.transform.position;
     				pos.x = 0;
     				GUI_Main.transform.position = pos;
     				pos = GUI_Credits.transform.position;
     				pos.x = 300;
     				GUI_Credits.transform.position = pos;
     				pos = GUI_Reset.transform.position;
     				pos.x = 300;
     				GUI_Reset.transform.position = pos;
     				
					optionActivated = 0;
				}				
			}
			}
		}
	// Runs after the touch loop. On the launch path that is after the wait and the scene-load
	// request.
	StartCoroutine(checkKeyboard());
	}
	
	/// <summary>
	/// Space launches the game the same way the Play button does, but without checking
	/// optionActivated first.
	/// </summary>
	public  IEnumerator  checkKeyboard ()
	{
		// GetKeyDown is true only on the frame the key goes down, so one press starts one launch.
		if( Input.GetKeyDown(KeyCode.Space) ) 
		{
		Vector3 pos;
     	pos = GUI_Options.transform.position;
     	pos.x = 300;
     	GUI_Options.transform.position = pos;
     	pos = GUI_Control.transform.position;
     	pos.x = 300;
     	GUI_Control.transform.position = pos;
     	pos = GUI_Quitter.transform.position;
     	pos.x = 300;
     	GUI_Quitter.transform.position = pos;
     	pos = GUI_Main.transform.position;
     	pos.x = 300;
     	GUI_Main.transform.position = pos;
     	pos = GUI_Credits.transform.position;
     	pos.x = 300;
     	GUI_Credits.transform.position = pos;
     	pos = GUI_Reset.transform.position;
     	pos.x = 300;
     	GUI_Reset.transform.position = pos;
		
		// CHANGE SOUND EFFECTS
		AudioSource[] soundsSourcesPlay= UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		int count = 0 ;
        for(count = 0 ; count < soundsSourcesPlay.Length ; count ++)
		soundsSourcesPlay[count].mute = true;

		optionActivated = 99;
											
		// The same loader lookup, FullHUD removal and genre choice as the touch path, so a change
		// to one should also be made in the other.
		GameObject loaderWindow = GameObject.Find("LoadWindow");
					
		if (loaderWindow)
			{
			GameObject loaderGO = GameObject.Find("Text_loader");
			TextMesh loaderText = (TextMesh)loaderGO.GetComponent("TextMesh");
			GameObject loaderMia = GameObject.Find("VISAGE_mia");
			GameObject loaderVincent = GameObject.Find("VISAGE_vincent");
			GameObject thisCam = GameObject.Find("Main Camera");
			GameObject loadCam = GameObject.Find("LoaderCam");
			GameObject myDestroyGui = GameObject.Find("FullHUD");
			Destroy(myDestroyGui);
			var SETTINGS_LEVEL = PlayerPrefs.GetString("SETTINGS_LEVEL");
			// Genre 1 or 2 with a saved level resumes it after two seconds. Otherwise the intro
			// caption shows for three seconds before character choice.
			if (CHARACTER_GENRE == 1 && SETTINGS_LEVEL != string.Empty)
			{
			loaderVincent.renderer.enabled = false;
			if (SETTINGS_Language == 1)
			loaderText.text = "Time to get on the temple again...\r\nI'll try to stay alive.";
			else
			loaderText.text = "Il est temps de retourner dans le temple...\r\nJe vais faire de mon mieux pour me sauver !";
			loaderText.characterSize = 0.0035f;
			loadCam.camera.enabled=true;
           	thisCam.camera.enabled=false;
			yield return new WaitForSeconds (2);
          	Application.LoadLevel(SETTINGS_LEVEL);
			}
			else if (CHARACTER_GENRE == 2 && SETTINGS_LEVEL != string.Empty)
			{
			loaderMia.renderer.enabled = false;
			if (SETTINGS_Language == 1)
			loaderText.text = "Time to chew some gum and...\r\nWhoops, wrong game !";
			else
			loaderText.text = "Il est temps de prendre un chewing gum et...\r\nOups mauvais jeu !";
			loaderText.characterSize = 0.0035f;
			loadCam.camera.enabled=true;
			thisCam.camera.enabled=false;
			yield return new WaitForSeconds (2);
			Application.LoadLevel(SETTINGS_LEVEL);
			}
			else
			{
					Vector3 loaderPos = loaderText.transform.localPosition;
					loaderPos.x = -0.18f;
					loaderPos.y = 0.25f;
					loaderText.transform.localPosition = loaderPos;
			loaderMia.renderer.enabled = false;
			loaderVincent.renderer.enabled = false;
			if (SETTINGS_Language == 1)
			loaderText.text = "Waking up from a nightmare,\r\n I dont even remember who am I. \r\nTime to retrieve my pieces of memory back...";
			else
			loaderText.text = "Me réveillant d'un long cauchemard,\r\n Je ne me souviens même plus de qui je suis.\r\nIl est temps de retrouver les lambeaux\r\nde ma mémoire...";
			loaderText.characterSize = 0.0035f;
			loadCam.camera.enabled=true;
			thisCam.camera.enabled=false;
			yield return new WaitForSeconds (3);
			Application.LoadLevel("characterChoice");
			}
			}
		}
	}
	
	/// <summary>
	/// Rewrites the HUD captions for language 1 (English) or 2 (French). Any other value changes
	/// none of them, though the credits are still rebuilt. Objects are found by exact name, and
	/// every one except TexteQuitter2 must exist.
	/// </summary>
	public  void  activeLangue (int language)
	{
	GameObject buttonGO = null;
	GUIText buttonSCRIPT = null;
	
	if (language == 1)//EN
	{
	// CLOSE GAME
	buttonGO = GameObject.Find("TexteFermer");
	// GetComponent with a type name as a string returns a Component, which is cast here to
	// GUIText.
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Close";
	buttonGO = GameObject.Find("TexteQuitter");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Quit game ?";
	buttonGO = GameObject.Find("TexteOptQuitter");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Quit";
	buttonGO = GameObject.Find("TexteQuitter2");
	// TexteQuitter2 is optional and is emptied when it exists.
	if (buttonGO)
	{
	buttonSCRIPT = (GUIText)buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = string.Empty;
	}
	buttonGO = GameObject.Find("TexteQuitetrNon");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "No";
	buttonGO = GameObject.Find("TexteQuitetrOui");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Yes";
	// GUI OPTIONS PASSING 10
	buttonGO = GameObject.Find("10_langue");
	// Option headers are the objects numbered x0 and their choices x1 to x4, pairing with the
	// checkboxes of the same digits.
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Language:";
	buttonGO = GameObject.Find("11_english");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "English";
	buttonGO = GameObject.Find("12_Français");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "French";
	buttonGO = GameObject.Find("20_qualite");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Quality:";
	buttonGO = GameObject.Find("21_low");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Low";
	buttonGO = GameObject.Find("22_medium");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Medium";
	buttonGO = GameObject.Find("23_high");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "High";
	// Narrow screens hide the High quality caption the same way getGUIObjects hides its checkbox:
	// it is disabled and moved 1000 pixels right.
	if (Screen.width < 1000)
	{
	buttonSCRIPT.enabled = false;
		Vector2 pos = buttonSCRIPT.pixelOffset;
     	pos.x = 1000;
     	buttonSCRIPT.pixelOffset = pos;
	 }
	buttonGO = GameObject.Find("30_son");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Effects:";
	buttonGO = GameObject.Find("31_off");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Off";
	buttonGO = GameObject.Find("32_low");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Low";
	buttonGO = GameObject.Find("33_medium");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Medium";
	buttonGO = GameObject.Find("34_high");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "High";
	buttonGO = GameObject.Find("40_musique");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Music:";
	buttonGO = GameObject.Find("41_off");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Off";
	buttonGO = GameObject.Find("42_low");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Low";
	buttonGO = GameObject.Find("43_medium");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Medium";
	buttonGO = GameObject.Find("44_high");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "High";
	buttonGO = GameObject.Find("50_sang");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Blood:";
	buttonGO = GameObject.Find("51_non");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Off";
	buttonGO = GameObject.Find("52_oui");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "On";
	// The invert setting is group 70 and swipe speed is group 60, matching checkboxes 71 and 72
	// and checkboxes 61 to 63.
	buttonGO = GameObject.Find("70_camsens");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Invert cam:";
	buttonGO = GameObject.Find("71_normal");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Off";
	buttonGO = GameObject.Find("72_inverse");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "On";
	buttonGO = GameObject.Find("60_camspeed");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Swipe Speed:";
	buttonGO = GameObject.Find("61_lente");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Low";
	buttonGO = GameObject.Find("62_medium");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Medium";
	buttonGO = GameObject.Find("63_fast");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "High";
	// The RESET GAME
	buttonGO = GameObject.Find("TexteReset");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	// This caption warns that a restart is needed, which matches the reset branch ending in
	// Application.Quit.
	buttonSCRIPT.text = "Reset current game ?\r\nGame must be restarted.";
	buttonGO = GameObject.Find("TexteResetNon");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "No";
	buttonGO = GameObject.Find("TexteResetOui");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Yes";
	//MAIN MENU
	buttonGO = GameObject.Find("MainTexteBack");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Back";
	buttonGO = GameObject.Find("MainTexteCredits");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Credits";
	buttonGO = GameObject.Find("MainTexteOptions");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Options";
	buttonGO = GameObject.Find("MainTextePlay");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Play";
	buttonGO = GameObject.Find("MainTexteReset");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Reset";
	}
	else if (language == 2)//FR
	{
	// CLOSE GAME
	buttonGO = GameObject.Find("TexteFermer");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Fermer";
	buttonGO = GameObject.Find("TexteQuitter");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Quitter le jeu ?";
	buttonGO = GameObject.Find("TexteOptQuitter");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Quit";
	buttonGO = GameObject.Find("TexteQuitter2");
	if (buttonGO)
	{
	buttonSCRIPT = (GUIText)buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = string.Empty;
	}
	buttonGO = GameObject.Find("TexteQuitetrNon");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Non";
	buttonGO = GameObject.Find("TexteQuitetrOui");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Oui";
	// GUI OPTIONS PASSING 10
	buttonGO = GameObject.Find("10_langue");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Langue :";
	buttonGO = GameObject.Find("11_english");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Anglais";
	buttonGO = GameObject.Find("12_Français");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Français";
	buttonGO = GameObject.Find("20_qualite");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Qualité :";
	buttonGO = GameObject.Find("21_low");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Basse";
	buttonGO = GameObject.Find("22_medium");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Moyenne";
	buttonGO = GameObject.Find("23_high");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Haute";
	if (Screen.width < 1000)
	{
	buttonSCRIPT.enabled = false;
	// The same narrow-screen hiding in French, written as a new Vector2 that keeps the y offset.
	buttonSCRIPT.pixelOffset = new Vector2(1000, buttonSCRIPT.pixelOffset.y);
	}
	buttonGO = GameObject.Find("30_son");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Effets :";
	buttonGO = GameObject.Find("31_off");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Off";
	buttonGO = GameObject.Find("32_low");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Bas";
	buttonGO = GameObject.Find("33_medium");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Moyen";
	buttonGO = GameObject.Find("34_high");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Haut";
	buttonGO = GameObject.Find("40_musique");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Musique :";
	buttonGO = GameObject.Find("41_off");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Off";
	buttonGO = GameObject.Find("42_low");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Bas";
	buttonGO = GameObject.Find("43_medium");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Moyen";
	buttonGO = GameObject.Find("44_high");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Haut";
	buttonGO = GameObject.Find("50_sang");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Sang :";
	buttonGO = GameObject.Find("51_non");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Non";
	buttonGO = GameObject.Find("52_oui");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Oui";
	buttonGO = GameObject.Find("70_camsens");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Inv. camera :";
	buttonGO = GameObject.Find("71_normal");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Non";
	buttonGO = GameObject.Find("72_inverse");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Oui";
	buttonGO = GameObject.Find("60_camspeed");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Vit. caméra:";
	buttonGO = GameObject.Find("61_lente");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Basse";
	buttonGO = GameObject.Find("62_medium");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Moyenne";
	buttonGO = GameObject.Find("63_fast");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Haute";
	// The RESET GAME
	buttonGO = GameObject.Find("TexteReset");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Réinitialiser la partie ?\r\nVous devrez relancer le jeu.";
	buttonGO = GameObject.Find("TexteResetNon");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Non";
	buttonGO = GameObject.Find("TexteResetOui");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Oui";
	// MAIN MENU
	buttonGO = GameObject.Find("MainTexteBack");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Retour";
	buttonGO = GameObject.Find("MainTexteCredits");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Crédits";
	buttonGO = GameObject.Find("MainTexteOptions");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Options";
	buttonGO = GameObject.Find("MainTextePlay");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Jouer";
	buttonGO = GameObject.Find("MainTexteReset");
	buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
	buttonSCRIPT.text = "Réinitialiser";
	}
	
	//Lang for Credits
	buttonGO = GameObject.Find("CreditsTexteLeft");
		// Both languages share the credits, and they are rebuilt on every call: the text is
		// emptied, then lines are added with CRLF breaks.
		buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
		buttonSCRIPT.text = string.Empty;
		buttonSCRIPT.text = buttonSCRIPT.text + "Code :\r\n";
		buttonSCRIPT.text = buttonSCRIPT.text + "Dev - Paul Durand\r\n";
		buttonSCRIPT.text = buttonSCRIPT.text + "Conception & Graphisme :\r\n";
		buttonSCRIPT.text = buttonSCRIPT.text + "Dev - Paul Durand\r\n";
		buttonSCRIPT.text = buttonSCRIPT.text + "Art - Claire Moreau\r\n";
		buttonSCRIPT.text = buttonSCRIPT.text + "\r\n";
		buttonSCRIPT.text = buttonSCRIPT.text + "Remerciements :\r\n";
		buttonSCRIPT.text = buttonSCRIPT.text + "Marc @friendmarc\r\n";
		buttonSCRIPT.text = buttonSCRIPT.text + "Luc @friendluc\r\n";
		buttonSCRIPT.text = buttonSCRIPT.text + "Hugo @friendhugo\r\n";
		buttonSCRIPT.text = buttonSCRIPT.text + "Remi @friendremi\r\n";
		buttonSCRIPT.text = buttonSCRIPT.text + "A ma femme adorée et à mon fils\r\n";
		
		buttonGO = GameObject.Find("CreditsTexteRight");
		// The right column is built the same way, one asset credit per line, with tab-indented
		// continuation lines.
		buttonSCRIPT = (GUIText) buttonGO.GetComponent("GUIText");
		buttonSCRIPT.text = string.Empty;
		buttonSCRIPT.text = buttonSCRIPT.text + "Dungeon : Synthetic Monkeys\r\n";
		buttonSCRIPT.text = buttonSCRIPT.text + "Characters : Lanvinia packs \r\n";
		buttonSCRIPT.text = buttonSCRIPT.text + "Props : BITGEM, Universal image, \r\n\tVis Games, Dexsoft Games\r\n";
		buttonSCRIPT.text = buttonSCRIPT.text + "Plants : dactilardesign\r\n";
		buttonSCRIPT.text = buttonSCRIPT.text + "Various code : Pixelplacement, \r\n\tHedgehog Team \r\n";
		buttonSCRIPT.text = buttonSCRIPT.text + "GUI : Ironbound Studios\r\n";
		buttonSCRIPT.text = buttonSCRIPT.text + "Models : ModelerOne, FxArtist\r\n";
		buttonSCRIPT.text = buttonSCRIPT.text + "Sound Effects : Finnolia Prod.,\r\n\tUgo Lambert, AA4E\r\n";
  		buttonSCRIPT.text = buttonSCRIPT.text + "Musics : musique-libre-de-droit.org\r\n";
		buttonSCRIPT.text = buttonSCRIPT.text + "Particles : Noah Bernard, FxArtist\r\n";
	}
	
	/// <summary>
	/// Redraws every checkbox group from the settings fields. Each group first gets the unchecked
	/// texture, then the matching entry gets the checked one, so a value outside the group's
	/// choices leaves the whole group unchecked.
	/// </summary>
	public  void  updateOptions ()
	{
		GUI_11_check.texture = checkbox[0];
			GUI_12_check.texture = checkbox[0];
		if (SETTINGS_Language == 1)
		{
			GUI_11_check.texture = checkbox[1];
		}
		else if (SETTINGS_Language == 2)
		{
			GUI_12_check.texture = checkbox[1];
		}
		GUI_21_check.texture = checkbox[0];
			GUI_22_check.texture = checkbox[0];
			GUI_23_check.texture = checkbox[0];
		// Quality values 0 to 2, or above 5, leave no quality box ticked.
		if (SETTINGS_Quality == 3)
		{
			GUI_21_check.texture = checkbox[1];
		}
		else if (SETTINGS_Quality == 4)
		{
			GUI_22_check.texture = checkbox[1];
		}
		else if (SETTINGS_Quality == 5)
		{
			GUI_23_check.texture = checkbox[1];
		}
		GUI_31_check.texture = checkbox[0];
			GUI_32_check.texture = checkbox[0];
			GUI_33_check.texture = checkbox[0];
			GUI_34_check.texture = checkbox[0];
		// Exact float comparison works because the menu writes only 0, 0.25, 0.5 and 1, all
		// exactly representable; for example a stored 0.5 ticks checkbox 33.
		if (SETTINGS_Sound == 0)
		{
			GUI_31_check.texture = checkbox[1];
		}
		else if (SETTINGS_Sound == 0.25)
		{
			GUI_32_check.texture = checkbox[1];
		}
		else if (SETTINGS_Sound == 0.5)
		{
			GUI_33_check.texture = checkbox[1];
		}
		else if (SETTINGS_Sound == 1)
		{
			GUI_34_check.texture = checkbox[1];
		}
		GUI_41_check.texture = checkbox[0];
			GUI_42_check.texture = checkbox[0];
			GUI_43_check.texture = checkbox[0];
			GUI_44_check.texture = checkbox[0];
		// Music uses the same four exact values, so a stored 0.25 ticks checkbox 42.
		if (SETTINGS_Music == 0)
		{
			GUI_41_check.texture = checkbox[1];
		}
		else if (SETTINGS_Music == 0.25)
		{
			GUI_42_check.texture = checkbox[1];
		}
		else if (SETTINGS_Music == 0.5)
		{
			GUI_43_check.texture = checkbox[1];
		}
		else if (SETTINGS_Music == 1)
		{
			GUI_44_check.texture = checkbox[1];
		}
		GUI_51_check.texture = checkbox[0];
			GUI_52_check.texture = checkbox[0];
		// Blood 1 ticks checkbox 51 and blood 2 ticks checkbox 52.
		if (SETTINGS_Blood == 1)
		{
			GUI_51_check.texture = checkbox[1];
		}
		else if (SETTINGS_Blood == 2)
		{
			GUI_52_check.texture = checkbox[1];
		}
		GUI_71_check.texture = checkbox[0];
			GUI_72_check.texture = checkbox[0];
		// The camera group reads SETTING_Camera, which Start has already moved from 0 to 1.
		if (SETTING_Camera == 1)
		{
			GUI_71_check.texture = checkbox[1];
		}
		else if (SETTING_Camera == 2)
		{
			GUI_72_check.texture = checkbox[1];
		}
		GUI_61_check.texture = checkbox[0];
			GUI_62_check.texture = checkbox[0];
			GUI_63_check.texture = checkbox[0];
		// Swipe speeds 1, 2 and 3 map to checkboxes 61, 62 and 63.
		if (SETTINGS_CamSpeed == 1)
		{
			GUI_61_check.texture = checkbox[1];
		}
		else if (SETTINGS_CamSpeed == 2)
		{
			GUI_62_check.texture = checkbox[1];
		}
		else if (SETTINGS_CamSpeed == 3)
		{
			GUI_63_check.texture = checkbox[1];
		}
	}
		
	}
