/*
 * At scene start, activates only Push and saves 003_runlikehell under SETTINGS_LEVEL.
 */
using UnityEngine;

[System.Serializable]
public class RunLikeHellChoiceSetup : MonoBehaviour {
	private infoActivation Talk;
	private infoActivation Push;
	private infoActivation Flee;
	void Start () {
		GameObject a;
		// All three prompt objects must be present, since no Find result is null-checked.
		a = GameObject.Find("Talk");
		Talk = (infoActivation)a.GetComponent("infoActivation");
		Talk.Activated = 0;
		a = GameObject.Find("Push");
		Push = (infoActivation)a.GetComponent("infoActivation");
		Push.Activated = 1;
		a = GameObject.Find("Flee");
		Flee = (infoActivation)a.GetComponent("infoActivation");
		Flee.Activated = 0;
		PlayerPrefs.SetString("SETTINGS_LEVEL","003_runlikehell");
	}
}
