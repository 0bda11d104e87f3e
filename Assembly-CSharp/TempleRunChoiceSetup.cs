/*
 * Enables only the Push prompt and saves 002_templerun under SETTINGS_LEVEL at scene start.
 */
using UnityEngine;

[System.Serializable]
public class TempleRunChoiceSetup : MonoBehaviour {
	private infoActivation Talk;
	private infoActivation Push;
	private infoActivation Flee;
	void Start () {
		GameObject a;
		// Objects Talk, Push and Flee with infoActivation must all exist, because no lookup is
		// null-checked.
		a = GameObject.Find("Talk");
		Talk = (infoActivation)a.GetComponent("infoActivation");
		Talk.Activated = 0;
		a = GameObject.Find("Push");
		Push = (infoActivation)a.GetComponent("infoActivation");
		Push.Activated = 1;
		a = GameObject.Find("Flee");
		Flee = (infoActivation)a.GetComponent("infoActivation");
		Flee.Activated = 0;
		PlayerPrefs.SetString("SETTINGS_LEVEL","002_templerun");
	}
}
