/*
 * On Start, writes the scene name 014_dragonsend into the SETTINGS_LEVEL player preference.
 */
using UnityEngine;

[System.Serializable]
public class SetDragonsendLevel : MonoBehaviour
{
	public SetDragonsendLevel ()	{}

	public virtual void Start () {
		PlayerPrefs.SetString("SETTINGS_LEVEL","014_dragonsend");
	}
	public virtual void Main () {}
}
