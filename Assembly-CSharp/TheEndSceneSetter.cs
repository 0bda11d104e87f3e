/*
 * Start records 019_theend as the reached level under SETTINGS_LEVEL.
 */
using UnityEngine;

[System.Serializable]
public class TheEndSceneSetter : MonoBehaviour {

	public virtual void Start () {
PlayerPrefs.SetString("SETTINGS_LEVEL", "019_theend");
	}
	
	public virtual void Main (){}
}
