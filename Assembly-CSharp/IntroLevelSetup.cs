using UnityEngine;

[System.Serializable]
public class IntroLevelSetup : MonoBehaviour {
	private infoActivation Talk;
	private infoActivation Push;
	private infoActivation Flee;
	void Start () {
		PlayerPrefs.SetString("SETTINGS_LEVEL","001_intro");
	}
}
