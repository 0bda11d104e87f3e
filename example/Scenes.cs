// The scenes that Unity would load for the menus, as blank placeholders with the names that the game's
// scripts look up: the title, its touch HUD, the shared loader and the character choice.
using System;
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// Entry i here pairs with row i of HudButtons and HudTexts, so Hud needs the three arrays to
	/// stay the same length and in the same order.
	/// </summary>
	public static readonly string[] HudPanels = { "HUD_Main", "HUD_Options", "HUD_Quitter", "HUD_Credits", "HUD_Reset", "HUD_Controls" };
	static readonly string[][] HudButtons = {
		new[] { "MainBoutonPlay", "MainBoutonOptions", "MainBoutonCredits", "MainBoutonReset", "MainFacebook", "MainTwitter" },
		new[] { "BoutonFermer", "BoutonQuitter", "Facebook", "Twitter", "11_check", "12_check", "21_check", "22_check", "23_check", "31_check", "32_check", "33_check", "34_check", "41_check", "42_check", "43_check", "44_check", "51_check", "52_check", "61_check", "62_check", "63_check", "71_check", "72_check" },
		new[] { "BoutonQuitterNon", "BoutonQuitterOui" },
		new[] { "MainBoutonBack" },
		new[] { "BoutonResetNon", "BoutonResetOui" },
		new[] { "BoutonRestart" },
	};
	static readonly string[][] HudTexts = {
		new[] { "MainTextePlay", "MainTexteOptions", "MainTexteCredits", "MainTexteReset" },
		new[] { "TexteFermer", "TexteOptQuitter", "10_langue", "11_english", "12_Français", "20_qualite", "21_low", "22_medium", "23_high", "30_son", "31_off", "32_low", "33_medium", "34_high", "40_musique", "41_off", "42_low", "43_medium", "44_high", "50_sang", "51_non", "52_oui", "60_camspeed", "61_lente", "62_medium", "63_fast", "70_camsens", "71_normal", "72_inverse" },
		new[] { "TexteQuitter", "TexteQuitetrNon", "TexteQuitetrOui" },
		new[] { "MainTexteBack", "CreditsTexteLeft", "CreditsTexteRight" },
		new[] { "TexteReset", "TexteResetNon", "TexteResetOui" },
		new[] { "TexteRestart" },
	};

	/// <summary>Every level that the menus load, ready for Application.LoadLevel.</summary>
	public static void Register() {
		// Each name maps to a builder in Host.Levels. All five joy resolutions share the same Hud
		// builder, so they produce the same objects.
		Host.Levels["title"] = Title;
		foreach (string joy in new[] { "joy1280", "joy1024", "joy854", "joy800", "joy480" }) Host.Levels[joy] = Hud;
		Host.Levels["loader"] = Loader;
		Host.Levels["characterChoice"] = CharacterChoice;
	}

	/// <summary>
	/// Creates the object, parents it if a parent is given, and adds each listed component in
	/// order; with no types it is a bare object that can only be found by name.
	/// </summary>
	public static GameObject Make(string name, Transform parent = null, params Type[] components) {
		GameObject o = new GameObject(name);
		if (parent != null) o.transform.parent = parent;
		foreach (Type type in components) o.AddComponent(type);
		return o;
	}

	/// <summary>Where a player taps a HUD button while its panel is shown.</summary>
	public static Vector2 ButtonSpot(string button) {
		// k counts buttons across all panels in order, so every button gets its own cell in a
		// 12-column grid of 60-pixel cells, each centred 25 pixels in. MainBoutonPlay is k 0 at
		// (25, 25). 11_check is k 10 at (625, 25), and 21_check is k 12 at (25, 85).
		for (int panel = 0, k = 0; panel < HudButtons.Length; panel++)
			for (int i = 0; i < HudButtons[panel].Length; i++, k++)
				if (HudButtons[panel][i] == button) return new Vector2(k % 12 * 60 + 25, k / 12 * 60 + 25);
		// An unknown button name throws ArgumentException carrying the name instead of returning a
		// default spot.
		throw new ArgumentException(button);
	}

	public static void Title() {
		// The title menu gets this camera's GUILayer, and its sound and music come from the
		// separate Effects and Music objects made below.
		GameObject cam = Make("Main Camera", null, typeof(Camera), typeof(GUILayer));
		Make("skeletonDark", null, typeof(Animation));
		title menu = Make("Title").AddComponent<title>();
		menu.effectSound = Make("Effects", null, typeof(AudioSource)).audio;
		menu.effectMusic = Make("Music", null, typeof(AudioSource)).audio;
		// Index 0 holds the texture named unchecked and index 1 the one named checked.
		menu.checkbox = new Texture[] { new Texture { name = "unchecked" }, new Texture { name = "checked" } };
		menu.GUILayerCam = cam.GetComponent<GUILayer>();
	}

	public static void Hud() {
		Transform hud = Make("FullHUD").transform;
		for (int panel = 0; panel < HudPanels.Length; panel++) {
			// Each panel is a child of FullHUD named after its HudPanels entry, and its buttons
			// and texts become its children.
			Transform p = Make(HudPanels[panel], hud).transform;
			foreach (string button in HudButtons[panel]) {
				GUITexture t = Make(button, p, typeof(GUITexture)).GetComponent<GUITexture>();
				Vector2 spot = ButtonSpot(button);
				// The 50 by 50 inset is centred on the button's ButtonSpot, so a tap at that spot
				// falls inside it.
				t.pixelInset = new Rect(spot.x - 25, spot.y - 25, 50, 50);
			}
			// Texts get a GUIText but no position.
			foreach (string text in HudTexts[panel]) Make(text, p, typeof(GUIText));
		}
	}

	public static void Loader() {
		// LoadWindow has no components; only its name can be found.
		Make("LoadWindow");
		Make("Text_loader", null, typeof(TextMesh));
		Make("VISAGE_mia", null, typeof(Renderer));
		Make("VISAGE_vincent", null, typeof(Renderer));
		// LoaderCam starts disabled, so it renders only after something enables it.
		Make("LoaderCam", null, typeof(Camera)).camera.enabled = false;
	}

	/// <summary>A spike trap waiting for its trigger (etat 4), its spikes drawn back.</summary>
	public static trappe_wall_pusher_trap SpikeTrap(string name) {
		GameObject trap = Make(name, null, typeof(AudioSource));
		trappe_wall_pusher_trap script = trap.AddComponent<trappe_wall_pusher_trap>();
		// Go_Piege is a child placed at local x = -0.8.
		script.SETUP_TriggerActivate = 1;
		script.Go_Piege = Make("Piege", trap.transform).transform;
		script.Go_Piege.localPosition = new Vector3(-0.8f, 0, 0);
		// Two empty clips fill effetsSon.
		script.effetsSon = new[] { new AudioClip(), new AudioClip() };
		return script;
	}

	public static void CharacterChoice() {
		Make("Main Camera", null, typeof(Camera));
		foreach (string text in new[] { "Text_choose", "Text_vincent", "Text_mia" }) Make(text, null, typeof(TextMesh));
		// The two choice objects carry only a Collider, so they can be tapped through EasyTouch as
		// Program.cs does with choiceMia.
		Make("choiceMia", null, typeof(Collider));
		Make("choiceVincent", null, typeof(Collider));
		character_choice choice = Make("Choice").AddComponent<character_choice>();
		choice.Vincent = Make("Vincent", null, typeof(Animation));
		choice.Mia = Make("Mia", null, typeof(Animation));
		choice.SangVincent = Make("SangVincent", null, typeof(Renderer));
		choice.SangMia = Make("SangMia", null, typeof(Renderer));
		// Both blood renderers start hidden.
		choice.SangVincent.renderer.enabled = choice.SangMia.renderer.enabled = false;
		choice.messages = new GameObject[6];
		// The messages are Message0 to Message5, each with a Renderer.
		for (int i = 0; i < 6; i++) choice.messages[i] = Make("Message" + i, null, typeof(Renderer));
		choice.EffetsFX = new[] { Make("BloodBurst"), Make("BloodPool") };
		choice.EffectsSonores = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
		// Each character gets its own trap object from SpikeTrap, with its own Piege child and
		// sound clips.
		choice.PiegeMia = SpikeTrap("PiegeMia");
		choice.PiegeVincent = SpikeTrap("PiegeVincent");
		choice.effectSound = Make("Effects", null, typeof(AudioSource)).audio;
		choice.effectMusic = Make("Music", null, typeof(AudioSource)).audio;
	}
}
