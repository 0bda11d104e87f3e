/*
 * On Start, stores the scene name 013_escape2 as the SETTINGS_LEVEL preference.
 */
using UnityEngine;

[System.Serializable]
public class SetEscape2Level : MonoBehaviour
{
	public SetEscape2Level ()	{}

	public virtual void Start () {
		PlayerPrefs.SetString("SETTINGS_LEVEL","013_escape2");
	}
	public virtual void Main () {}
}
