/*
 * Loops the idle animation until isDead is set to 1, then plays die once; setting isDead to 2
 * stops it from retriggering.
 */
using System;
using UnityEngine;

[Serializable]
public class skeletondie : MonoBehaviour {
    public int isDead;

    public virtual void Start () {
        animation["idle"].layer = 0;
        animation["idle"].wrapMode = WrapMode.Loop;
        animation["die"].layer = 3;
        animation["die"].wrapMode = WrapMode.Once;
    }

    public virtual void Update () {
        if (isDead == 1) {
            isDead = 2;
            animation.Stop("idle");
            animation.Play("die");
        }
    }

}
