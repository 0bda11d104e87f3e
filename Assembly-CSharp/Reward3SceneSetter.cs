/*
 * On Start, records 017_reward3 under SETTINGS_LEVEL as the reached level.
 */
using UnityEngine;

[System.Serializable]
public class Reward3SceneSetter : MonoBehaviour {

	public virtual void Start () {
PlayerPrefs.SetString("SETTINGS_LEVEL", "017_reward3");
	}
	
	public virtual void Main (){}
}
