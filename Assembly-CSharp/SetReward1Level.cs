/*
 * On Start, stores the scene name 015_reward1 as the SETTINGS_LEVEL preference.
 */
using UnityEngine;

[System.Serializable]
public class SetReward1Level : MonoBehaviour
{
	public SetReward1Level ()	{}

	public virtual void Start () {
		PlayerPrefs.SetString("SETTINGS_LEVEL","015_reward1");
	}
	public virtual void Main () {}
}
