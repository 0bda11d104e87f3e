/*
 * Start stores 018_reward4 in PlayerPrefs as the SETTINGS_LEVEL value.
 */
using UnityEngine;

[System.Serializable]
public class Reward4SceneSetter : MonoBehaviour {

	public virtual void Start () {
PlayerPrefs.SetString("SETTINGS_LEVEL", "018_reward4");
	}
	
	public virtual void Main (){}
}
