/*
 * On Start, stores the scene name 011_cathedrale as the SETTINGS_LEVEL preference.
 */
using UnityEngine;

[System.Serializable]
public class SetCathedralLevel : MonoBehaviour
{
	public SetCathedralLevel ()	{}

	public virtual void Start () {
		PlayerPrefs.SetString("SETTINGS_LEVEL","011_cathedrale");
	}
	public virtual void Main () {}
}
