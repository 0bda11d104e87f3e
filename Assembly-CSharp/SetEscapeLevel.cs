/*
 * On Start, stores the scene name 012_escape as the SETTINGS_LEVEL preference.
 */
using UnityEngine;

[System.Serializable]
public class SetEscapeLevel : MonoBehaviour
{
	public SetEscapeLevel ()	{}

	public virtual void Start () {
		PlayerPrefs.SetString("SETTINGS_LEVEL","012_escape");
	}
	public virtual void Main () {}
}
