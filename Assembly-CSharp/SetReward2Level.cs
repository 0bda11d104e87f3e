/*
 * On Start, stores the scene name 016_reward2 as the SETTINGS_LEVEL preference.
 */
using UnityEngine;

[System.Serializable]
public class SetReward2Level : MonoBehaviour
{
	public SetReward2Level ()	{}

	public virtual void Start () {
		PlayerPrefs.SetString("SETTINGS_LEVEL","016_reward2");
	}
	public virtual void Main () {}
}
