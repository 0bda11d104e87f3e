/*
 * On the first ActionHeroine entry, plays this object's audio and, only when the stored quality
 * setting is above 4, spawns a child effect named effet.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class playTlaloc : MonoBehaviour
{
    public GameObject effect;
    private int soundPlayed = 0;
    private int SETTINGS_Quality;

    public virtual void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so an unset quality counts as low and no
        // effect spawns.
        SETTINGS_Quality = PlayerPrefs.GetInt("SETTINGS_Quality");
    }

    public virtual void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.name == "ActionHeroine" && soundPlayed == 0)
        {
            soundPlayed = 1;
            this.audio.Play();
            if (SETTINGS_Quality > 4)
            {
                GameObject myeffect = (GameObject)UnityEngine.Object.Instantiate(effect, transform.position, Quaternion.Euler(0f, 0f, 0f));
                myeffect.transform.parent = transform;
                myeffect.name = "effet";
            }
        }
    }
}
