/*
 * On Start, stores the scene name 010_plateform2 as the SETTINGS_LEVEL preference.
 */
using UnityEngine;

[System.Serializable]
public class SetPlatform2Level : MonoBehaviour
{
	public SetPlatform2Level ()	{}

	public virtual void Start () {
		PlayerPrefs.SetString("SETTINGS_LEVEL","010_plateform2");
	}
	public virtual void Main () {}
}
