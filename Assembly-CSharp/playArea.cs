/*
 * Plays this object's audio once when ActionHeroine first enters, then destroys the object 22
 * seconds later.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class playArea : MonoBehaviour
{
    private int soundPlayed = 0;

    public virtual void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.name == "ActionHeroine" && soundPlayed == 0)
        {
            soundPlayed = 1;
            this.audio.Play();
            UnityEngine.Object.Destroy(this.gameObject, 22);
        }
    }
}
