/*
 * At Start, applies the stored SETTINGS_Sound volume to this object's AudioSource, muting it when
 * the value is 0 or missing.
 */
using UnityEngine;

public class gestionSon : MonoBehaviour {
	
	private float SETTINGS_Sound;

	// Use this for initialization
	public virtual void Start () {
		
		SETTINGS_Sound = PlayerPrefs.GetFloat("SETTINGS_Sound");

		if(SETTINGS_Sound > 0) {
				 audio.mute = false;
				 audio.volume = SETTINGS_Sound; 
		}else     audio.mute = true;

	}
}
