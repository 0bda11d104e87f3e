/*
 * Enables the Talk prompt, disables Push and Flee, and saves 000_Tutoriel under SETTINGS_LEVEL
 * when the scene starts.
 */
using UnityEngine;

[System.Serializable]
public class TutorialChoiceSetup : MonoBehaviour {
	private infoActivation Talk;
	private infoActivation Push;
	private infoActivation Flee;
	void Start () {
		GameObject go;
		go = GameObject.Find("Talk");
		// Each lookup is null-checked, so a missing prompt object is skipped rather than stopping
		// Start.
		if(go){ Talk = (infoActivation)go.GetComponent("infoActivation"); Talk.Activated = 1;}
		go = GameObject.Find("Push");
		if(go){ Push = (infoActivation)go.GetComponent("infoActivation"); Push.Activated = 0;}
		go = GameObject.Find("Flee");
		if(go){ Flee = (infoActivation)go.GetComponent("infoActivation"); Flee.Activated = 0;}
		PlayerPrefs.SetString("SETTINGS_LEVEL","000_Tutoriel");
	}
}
