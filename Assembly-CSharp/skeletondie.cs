using System;
using UnityEngine;

[Serializable]
public class skeletondie : MonoBehaviour {
    public int isDead;

    public virtual void Start () {
        base.animation["idle"].layer = 0;
        base.animation["idle"].wrapMode = WrapMode.Loop;
        base.animation["die"].layer = 3;
        base.animation["die"].wrapMode = WrapMode.Once;
    }

    public virtual void Update () {
        if (isDead == 1) {
            isDead = 2;
            base.animation.Stop("idle");
            base.animation.Play("die");
        }
    }

}
