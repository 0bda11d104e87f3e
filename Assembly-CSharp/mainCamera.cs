/*
 * Keeps the level's shared state on the MainCamera object: the saved settings, the heroine's hit
 * points, breath and potion effects, the touch steering values, the taps, the switches' states and
 * the rising water, which takes her breath while its surface lies above her.
 */
using UnityEngine;

[System.Serializable]
public class mainCamera : MonoBehaviour {
	public int SETTINGS_Quality;
	public int SETTINGS_Language;
	public int SETTINGS_Blood;
	public int SETTINGS_CamSpeed;
	public int CHARACTER_GENRE;

	/// <summary>
	/// Start copies this starting value, 1 unless changed in the editor, into Player_vieStart,
	/// which relife restores.
	/// </summary>
	public int Player_vie = 1;
	private int Player_vieStart;
	public int DeadPlayer;
	public int PlayerActive;
	public int Level_End;
	public string CONTROL_LASTTRIGGER;

	public int Trigger_invulnerabilite;
	public float Player_invulnerable;
	public float Duree_invulnerabilite = 10;
	public int Player_soin;
	public int Player_rebreath;

	public GameObject water;
	public int waterFound;
	public int breath;
	private GameObject heroine;

	public int tap;
	public int Sens;
	public int Direction;
	public int Strafe;
	public int Jump;
	public float TurnTime;

	public int[] TriggerActivated;
	public GameObject[] Effects;

	public virtual void Start () {
		SETTINGS_Quality = PlayerPrefs.GetInt("SETTINGS_Quality");
		SETTINGS_Language = PlayerPrefs.GetInt("SETTINGS_Language");
		SETTINGS_Blood = PlayerPrefs.GetInt("SETTINGS_Blood");
		SETTINGS_CamSpeed = PlayerPrefs.GetInt("SETTINGS_CamSpeed");
		CHARACTER_GENRE = PlayerPrefs.GetInt("CHARACTER_GENRE");
		Player_vieStart = Player_vie;
		// Registering this object with EasyTouch lets gesture messages such as On_SimpleTap reach
		// this component.
		EasyTouch.SetOtherReceiverObject(gameObject);
	}

	public virtual void Update () {
		// Each lookup repeats every frame only while its reference is missing, so objects created
		// later are still found. waterFound mirrors the result as 1 or 0.
		if (!water) {
			water = GameObject.Find("Daylight Water");
			waterFound = water ? 1 : 0;
		}
		if (!heroine) heroine = GameObject.Find("ActionHeroine");
		// breath counts frames, not seconds, while the water's y is above the heroine's pivot, so
		// at 60 frames per second it rises by 60 each second. Only relife and potion 2 reset it.
		if (water && heroine && water.transform.position.y > heroine.transform.position.y) breath = breath + 1;
	}

	public virtual void On_SimpleTap (Gesture gesture) {
		// Nothing in this class sets tap back to 0.
		tap = 1;
	}

	public virtual void looseHP () {
		// There is no lower bound here, and reaching 0 does not set DeadPlayer.
		Player_vie = Player_vie - 1;
	}

	public virtual void relife () {
		DeadPlayer = 0;
		breath = 0;
		Player_vie = Player_vieStart;
	}

	public virtual void lootChest (GameObject chest) {
		// The chest must have a chestContent component. Potion 1 adds a hit point, 2 clears
		// breath, 3 raises the invulnerability trigger, and any other value changes nothing.
		chestContent content = (chestContent)chest.GetComponent("chestContent");
		if (content.potion == 1) {
			Player_vie = Player_vie + 1;
			Player_soin = 1;
		} else if (content.potion == 2) {
			breath = 0;
			Player_rebreath = 1;
		} else if (content.potion == 3) {
			Trigger_invulnerabilite = 1;
		}
		// Zeroing the potion makes looting the same chest again yield nothing.
		content.potion = 0;
	}
}
