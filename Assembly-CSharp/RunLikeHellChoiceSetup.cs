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
		GameObject go;
		// All three prompt objects must be present, since no Find result is null-checked.
		go = GameObject.Find("Talk");
		Talk = (infoActivation)go.GetComponent("infoActivation");
		Talk.Activated = 0;
		go = GameObject.Find("Push");
		Push = (infoActivation)go.GetComponent("infoActivation");
		Push.Activated = 1;
		go = GameObject.Find("Flee");
		Flee = (infoActivation)go.GetComponent("infoActivation");
		Flee.Activated = 0;
		PlayerPrefs.SetString("SETTINGS_LEVEL","003_runlikehell");
	}
}
