/*
 * Makes a rat run off when ActionHeroine touches it. The parent object holds the
 * CharacterController and move animation. On contact the parent turns to a random heading, plays a
 * sound and the looping move clip, walks forward and is destroyed after five seconds.
 */
using System;
using UnityEngine;
using Boo.Lang;


[Serializable]
public class rat : MonoBehaviour
{
    private GameObject Rats;
    private CharacterController ratController;
    private int flee;

    public virtual void Start()
    {
        // Random.value lies in [0, 1], so the heading is a whole number of degrees from 0 to 360.
        int ratRotation = (int)Mathf.Floor(UnityEngine.Random.value * 360);
        Rats = transform.parent.gameObject;
        ratController = (CharacterController)Rats.GetComponent(typeof(CharacterController));
        Rats.animation["move"].layer = 0;
        Rats.animation["move"].wrapMode = WrapMode.Loop;
        Rats.transform.rotation = Quaternion.AngleAxis(ratRotation, Vector3.up);
        // flee limits the trigger response to one contact and switches on the movement in
        // FixedUpdate.
        flee = 0;
    }

    public virtual void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.name == "ActionHeroine" && flee == 0)
        {
            int ratRotation = (int)Mathf.Floor(UnityEngine.Random.value * 360);
            UnityEngine.Object.Destroy(Rats, 5f);
            flee = 1;
            this.audio.Play();
            Rats.transform.rotation = Quaternion.AngleAxis(ratRotation, Vector3.up);
            Rats.animation.Play("move");
        }
    }

    public virtual void FixedUpdate()
    {
        if (flee == 1)
            ratController.SimpleMove(Rats.transform.forward * 5f);
    }
}
