// The title menu and the character choice, driven as a player drives them: taps on the HUD's buttons
// and keys.
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {
	/// <summary>
	/// Registers the scenes and drops every joy level but the one named, so the title can load only
	/// that one. It then lets the title run 1.5 s. Callers pick the joy name to suit the screen, as
	/// joy800 goes with the 800 by 480 reset.
	/// </summary>
	static void StartTitle(string joy = "joy1280") {
		Scenes.Register();
		foreach (string other in Host.Levels.Keys.Where(k => k.StartsWith("joy") && k != joy).ToList()) Host.Levels.Remove(other);
		Application.LoadLevel("title");
		Host.Run(1.5f);
	}
	/// <summary>
	/// Looks up the button's screen spot, touches there and steps one frame so the touch is read.
	/// </summary>
	static void Tap(string button) {
		Vector2 spot = Scenes.ButtonSpot(button);
		Host.Touch(spot.x, spot.y);
		Host.Step();
	}
	/// <summary>
	/// A box counts as ticked when its texture is named checked.
	/// </summary>
	static bool Checked(string box) { return Find<GUITexture>(box).texture.name == "checked"; }
	/// <summary>
	/// Panels sit at x 0 when shown and at x 300 when put aside, as the asserts below expect.
	/// </summary>
	static float PanelX(string panel) { return GameObject.Find(panel).transform.position.x; }
	static string Label(string text) { return Find<GUIText>(text).text; }

	[Fact]
	public void The_title_writes_the_defaults_on_a_first_run_and_reads_the_saved_settings_after() {
		StartTitle();
		// The first-run defaults, in order: language 1, quality 5, sound and music 0.5, blood 2,
		// camera 1, camera speed 2, and the tutorial as the saved level.
		Assert.Equal(new object[] { 1, 5, 0.5f, 0.5f, 2, 1, 2, "000_Tutoriel" }, new object[] {
			PlayerPrefs.GetInt("SETTINGS_Language"), PlayerPrefs.GetInt("SETTINGS_Quality"), PlayerPrefs.GetFloat("SETTINGS_Sound"),
			PlayerPrefs.GetFloat("SETTINGS_Music"), PlayerPrefs.GetInt("SETTINGS_Blood"), PlayerPrefs.GetInt("SETTING_Camera"),
			PlayerPrefs.GetInt("SETTINGS_CamSpeed"), PlayerPrefs.GetString("SETTINGS_LEVEL") });
		Assert.Equal(5, Host.QualityLevel);
		// Box names are row then option, so 23 is quality option 3. Quality 3, 4 and 5 map to 21,
		// 22 and 23. Sound and music options 1 to 4 stand for 0, 0.25, 0.5 and 1, so 33 and 43
		// mark 0.5.
		Assert.All(new[] { "11_check", "23_check", "33_check", "43_check", "52_check", "62_check", "71_check" }, box => Assert.True(Checked(box)));
		Assert.False(Checked("12_check"));
		Assert.Equal("Play", Label("MainTextePlay"));
		Assert.StartsWith("Code :", Label("CreditsTexteLeft"));
		Assert.True(Find<GUITexture>("MainBoutonPlay").enabled);
		Assert.False(Find<GUITexture>("BoutonFermer").enabled);
		Assert.Equal(0, PanelX("HUD_Main"));
		Assert.Equal(300, PanelX("HUD_Options"));
		// The sound effects play unmuted at 0.5.
		AudioSource effects = Find<AudioSource>("Effects");
		Assert.True(effects.isPlaying && !effects.mute && effects.volume == 0.5f);

		// An 800 by 480 screen defaults to quality 4, box 22.
		Host.Reset(800, 480);
		StartTitle("joy800");
		Assert.Equal(4, PlayerPrefs.GetInt("SETTINGS_Quality"));
		Assert.True(Checked("22_check"));

		Host.Reset();
		// Saved values are read back rather than overwritten: language 2 gives Jouer, sound 0
		// mutes Effects, and music 1 sets Music to full volume.
		PlayerPrefs.SetInt("SETTINGS_Language", 2);
		PlayerPrefs.SetInt("SETTINGS_Quality", 3);
		PlayerPrefs.SetFloat("SETTINGS_Sound", 0);
		PlayerPrefs.SetFloat("SETTINGS_Music", 1);
		PlayerPrefs.SetInt("SETTINGS_Blood", 1);
		PlayerPrefs.SetInt("SETTING_Camera", 2);
		PlayerPrefs.SetInt("SETTINGS_CamSpeed", 3);
		StartTitle();
		Assert.Equal("Jouer", Label("MainTextePlay"));
		Assert.All(new[] { "12_check", "21_check", "31_check", "44_check", "51_check", "63_check", "72_check" }, box => Assert.True(Checked(box)));
		Assert.True(Find<AudioSource>("Effects").mute);
		Assert.Equal(1, Find<AudioSource>("Music").volume);
		Assert.Equal(3, Host.QualityLevel);
	}

	[Fact]
	public void Each_options_checkbox_saves_its_setting_and_moves_the_tick() {
		StartTitle();
		AudioSource effects = Find<AudioSource>("Effects"), music = Find<AudioSource>("Music");
		// The options panel slides in and the main panel goes aside.
		Tap("MainBoutonOptions");
		Assert.Equal(0, PanelX("HUD_Options"));
		Assert.Equal(300, PanelX("HUD_Main"));

		// Each tap saves at once and takes effect. Language relabels Play and quality reaches
		// Host.QualityLevel. Sound 0 mutes and stops the effects without touching music, and 0.25
		// unmutes them at that volume.
		Tap("12_check");
		Assert.Equal(2, PlayerPrefs.GetInt("SETTINGS_Language"));
		Assert.Equal("Jouer", Label("MainTextePlay"));
		Assert.True(Checked("12_check") && !Checked("11_check"));
		Tap("21_check");
		Assert.Equal(3, PlayerPrefs.GetInt("SETTINGS_Quality"));
		Assert.Equal(3, Host.QualityLevel);
		Assert.True(Checked("21_check") && !Checked("23_check"));
		Tap("31_check");
		Assert.Equal(0, PlayerPrefs.GetFloat("SETTINGS_Sound"));
		Assert.True(effects.mute && !effects.isPlaying && !music.mute);
		Tap("32_check");
		Assert.True(!effects.mute && effects.volume == 0.25f && Checked("32_check") && !Checked("31_check"));
		Tap("41_check");
		Assert.Equal(0, PlayerPrefs.GetFloat("SETTINGS_Music"));
		Assert.True(music.mute && !music.isPlaying);
		Tap("51_check");
		Assert.Equal(1, PlayerPrefs.GetInt("SETTINGS_Blood"));
		Tap("63_check");
		Assert.Equal(3, PlayerPrefs.GetInt("SETTINGS_CamSpeed"));
		Tap("72_check");
		Assert.Equal(2, PlayerPrefs.GetInt("SETTING_Camera"));
		Assert.True(Checked("51_check") && Checked("63_check") && Checked("72_check") && !Checked("71_check"));

		// Closing returns the main panel. A tap on 11_check with options closed must leave the
		// language at 2.
		Tap("BoutonFermer");
		Assert.Equal(0, PanelX("HUD_Main"));
		Assert.Equal(300, PanelX("HUD_Options"));
		Tap("11_check");
		Assert.Equal(2, PlayerPrefs.GetInt("SETTINGS_Language"));
	}

	[Fact]
	public void Play_with_a_chosen_character_shows_her_or_his_line_and_loads_the_saved_level() {
		// Runs once per character from a fresh host with level 004_nameofgod saved.
		foreach (int genre in new[] { 1, 2 }) {
			Host.Reset();
			PlayerPrefs.SetInt("SETTINGS_Language", 1);
			PlayerPrefs.SetInt("CHARACTER_GENRE", genre);
			PlayerPrefs.SetString("SETTINGS_LEVEL", "004_nameofgod");
			StartTitle();
			TextMesh loaderText = Find<TextMesh>("Text_loader");
			Renderer mia = Find<Renderer>("VISAGE_mia"), vincent = Find<Renderer>("VISAGE_vincent");
			// Play mutes every audio source, shows the character's line and face on the loader
			// camera, and removes FullHUD. Space then loads the saved level within 2.5 s.
			Tap("MainBoutonPlay");
			Assert.All((AudioSource[])Object.FindObjectsOfType(typeof(AudioSource)), source => Assert.True(source.mute));
			Assert.StartsWith(genre == 1 ? "Time to get on the temple again" : "Time to chew some gum", loaderText.text);
			Assert.Equal(genre == 1, mia.enabled);
			Assert.Equal(genre == 2, vincent.enabled);
			Assert.True(Find<Camera>("LoaderCam").enabled);
			Assert.Null(GameObject.Find("FullHUD"));
			Host.Press(KeyCode.Space);
			Assert.True(StepUntilLevel("004_nameofgod", 2.5f));
		}
	}

	[Fact]
	public void Reset_then_yes_clears_the_progress_and_quits_and_no_goes_back() {
		// The progress keys are set to 1 first. The stub's GetInt gives 0 for a missing key, so
		// the check after Oui passes whether the keys were deleted or set to 0.
		foreach (string key in new[] { "CHARACTER_GENRE", "SETTING_Item1", "SETTING_Item2", "MESSAGE_000", "MESSAGE_042", "MESSAGE_666" }) PlayerPrefs.SetInt(key, 1);
		StartTitle();
		Tap("MainBoutonReset");
		Assert.Equal(0, PanelX("HUD_Reset"));
		// Non returns to the main panel with progress kept and no quit.
		Tap("BoutonResetNon");
		Assert.Equal(0, PanelX("HUD_Main"));
		Assert.Equal(300, PanelX("HUD_Reset"));
		Assert.Equal(1, PlayerPrefs.GetInt("CHARACTER_GENRE"));
		Assert.False(Host.Quitted);

		Tap("MainBoutonReset");
		Tap("BoutonResetOui");
		Assert.All(new[] { "CHARACTER_GENRE", "SETTING_Item1", "SETTING_Item2", "MESSAGE_000", "MESSAGE_042", "MESSAGE_666" }, key => Assert.Equal(0, PlayerPrefs.GetInt(key)));
		Assert.True(Host.Quitted);
	}

	[Fact]
	public void Escape_and_quit_show_the_quit_panel_credits_open_and_close_and_links_open() {
		StartTitle();
		// Escape opens the quit panel, and Non closes it without quitting.
		Host.Press(KeyCode.Escape);
		Host.Step();
		Assert.Equal(0, PanelX("HUD_Quitter"));
		Tap("BoutonQuitterNon");
		Assert.Equal(0, PanelX("HUD_Main"));
		Assert.False(Host.Quitted);

		Tap("MainBoutonCredits");
		Assert.Equal(0, PanelX("HUD_Credits"));
		Tap("MainBoutonBack");
		Assert.Equal(0, PanelX("HUD_Main"));
		Assert.Equal(300, PanelX("HUD_Credits"));

		// The two links are recorded in Host.OpenedUrls in tap order.
		Tap("MainFacebook");
		Tap("MainTwitter");
		Assert.Equal(2, Host.OpenedUrls.Count);
		Assert.Contains("facebook", Host.OpenedUrls[0]);
		Assert.Contains("twitter", Host.OpenedUrls[1]);

		// The quit panel can also be reached from options, and Oui quits.
		Tap("MainBoutonOptions");
		Tap("BoutonQuitter");
		Assert.Equal(0, PanelX("HUD_Quitter"));
		Tap("BoutonQuitterOui");
		Assert.True(Host.Quitted);
	}

	[Fact]
	public void Choosing_vincent_kills_mia_on_her_trap_with_blood_only_when_asked_and_loads_the_tutorial() {
		// Blood is on and the language is French, so the prompt reads Qui suis je ?
		PlayerPrefs.SetInt("SETTINGS_Blood", 2);
		PlayerPrefs.SetInt("SETTINGS_Language", 2);
		Scenes.Register();
		Application.LoadLevel("characterChoice");
		Host.Run(0.5f);
		Assert.Equal("Qui suis je ?", Find<TextMesh>("Text_choose").text);
		TextMesh loaderText = Find<TextMesh>("Text_loader");
		Renderer miaFace = Find<Renderer>("VISAGE_mia");
		// A tap on nothing must leave CHARACTER_GENRE at 0.
		EasyTouch.SimpleTap(null);
		Host.Step();
		Assert.Equal(0, PlayerPrefs.GetInt("CHARACTER_GENRE"));

		// Choosing Vincent springs Mia's trap at once: genre 2, trap state 1, her dying animation
		// and a blood burst. The stain shows by 2.6 s.
		EasyTouch.SimpleTap(GameObject.Find("choiceVincent"));
		Assert.Equal(2, PlayerPrefs.GetInt("CHARACTER_GENRE"));
		Assert.Equal(1, Find<trappe_wall_pusher_trap>("PiegeMia").etat);
		Assert.True(GameObject.Find("Mia").animation.IsPlaying("Girl_dying_1"));
		Assert.NotNull(GameObject.Find("BloodBurst(Clone)"));
		Host.Run(2.6f);
		Assert.True(Find<Renderer>("SangMia").enabled);
		// A later tap on Mia must not change the choice. The tutorial then loads with the French
		// line and Mia's face hidden.
		EasyTouch.SimpleTap(GameObject.Find("choiceMia"));
		Assert.Equal(2, PlayerPrefs.GetInt("CHARACTER_GENRE"));
		Assert.True(StepUntilLevel("000_Tutoriel"));
		Assert.StartsWith("Pauvre fille", loaderText.text);
		Assert.False(miaFace.enabled);

		Host.Reset();
		// With blood off there is neither burst nor stain, and Escape goes back to the title,
		// removing the choice scene.
		PlayerPrefs.SetInt("SETTINGS_Blood", 1);
		Scenes.Register();
		Application.LoadLevel("characterChoice");
		Host.Run(0.5f);
		EasyTouch.SimpleTap(GameObject.Find("choiceVincent"));
		Host.Run(2.6f);
		Assert.Null(GameObject.Find("BloodBurst(Clone)"));
		Assert.False(Find<Renderer>("SangMia").enabled);
		Host.Press(KeyCode.Escape);
		Host.Step();
		Assert.NotNull(GameObject.Find("Title").GetComponent<title>());
		Assert.Null(GameObject.Find("Choice"));
	}
}
