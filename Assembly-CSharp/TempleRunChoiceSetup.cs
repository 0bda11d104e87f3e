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
		GameObject go;
		// Objects Talk, Push and Flee with infoActivation must all exist, because no lookup is
		// null-checked.
		go = GameObject.Find("Talk");
		Talk = (infoActivation)go.GetComponent("infoActivation");
		Talk.Activated = 0;
		go = GameObject.Find("Push");
		Push = (infoActivation)go.GetComponent("infoActivation");
		Push.Activated = 1;
		go = GameObject.Find("Flee");
		Flee = (infoActivation)go.GetComponent("infoActivation");
		Flee.Activated = 0;
		PlayerPrefs.SetString("SETTINGS_LEVEL","002_templerun");
	}
}
