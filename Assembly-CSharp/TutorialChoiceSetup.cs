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
		GameObject a;
		a = GameObject.Find("Talk");
		// Each lookup is null-checked, so a missing prompt object is skipped rather than stopping
		// Start.
		if(a){ Talk = (infoActivation)a.GetComponent("infoActivation"); Talk.Activated = 1;}
		a = GameObject.Find("Push");
		if(a){ Push = (infoActivation)a.GetComponent("infoActivation"); Push.Activated = 0;}
		a = GameObject.Find("Flee");
		if(a){ Flee = (infoActivation)a.GetComponent("infoActivation"); Flee.Activated = 0;}
		PlayerPrefs.SetString("SETTINGS_LEVEL","000_Tutoriel");
	}
}
