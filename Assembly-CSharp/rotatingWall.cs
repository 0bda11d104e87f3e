/*
 * Moves or rotates the wall back and forth along a single local axis. Start picks the axis and
 * records the start and target values. Update counts down a pause while the object is named
 * "Moving_Wall" with a solid collider, then starts the tourne coroutine. tourne renames the object
 * "Piege", makes its collider a trigger, and tweens it for 2 seconds, alternating between the
 * target and the start. The timer is reset only after the tween, so the pause and the movement
 * take turns.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang;

[Serializable]
public class rotatingWall : MonoBehaviour {
    public float rotationX;
    public float rotationY;
    public float rotationZ;
    public float moveX;
    public float moveY;
    public float moveZ;
    public float pause;
    /// <summary>
    /// Seconds elapsed since the last movement ended; it is compared against pause.
    /// </summary>
    float timer;
    float posInitiale;
    float posFinal;
    /// <summary>
    /// 1 to 3 rotate on x, y, z; 4 to 6 move on x, y, z; 0 means no axis was set.
    /// </summary>
    int movetype;
    /// <summary>
    /// 0 means the next movement goes to posFinal, 1 means it returns to posInitiale.
    /// </summary>
    int sens;
    /// <summary>
    /// Stays 1 while tourne runs, so Update starts only one coroutine per cycle.
    /// </summary>
    float tourneCallback;
    GameObject thisObject;

    public virtual void Start () {
        thisObject = gameObject;
        tourneCallback = 0;
        timer = 0;
        // A zero pause becomes 3 seconds.
        if (pause == 0) {
            pause = 3;
        }
        // Only the first nonzero field in this order is used: with rotationX 0, rotationY 90 and
        // moveX 5, only the y rotation happens.
        if (rotationX != 0) {
            posInitiale = transform.localRotation.eulerAngles.x;
            // posFinal is an absolute local value, not an offset, so rotationY 90 swings the wall
            // to y = 90 and then back.
            posFinal = rotationX;
            movetype = 1;
        }
        else {
            if (rotationY != 0) {
                posInitiale = transform.localRotation.eulerAngles.y;
                posFinal = rotationY;
                movetype = 2;
            }
            else {
                if (rotationZ != 0) {
                    posInitiale = transform.localRotation.eulerAngles.z;
                    posFinal = rotationZ;
                    movetype = 3;
                }
                else {
                    if (moveX != 0) {
                        posInitiale = transform.localPosition.x;
                        posFinal = moveX;
                        movetype = 4;
                    }
                    else {
                        if (moveY != 0) {
                            posInitiale = transform.localPosition.y;
                            posFinal = moveY;
                            movetype = 5;
                        }
                        else {
                            if (moveZ != 0) {
                                posInitiale = transform.localPosition.z;
                                posFinal = moveZ;
                                movetype = 6;
                            }
                        }
                    }
                }
            }
        }
    }

    public virtual void Update () {
        // test l'interval entre deux rotations
        if (timer < pause) {
            // empêche le joueur de prendre des dégats lors de la rotation
            gameObject.name = "Moving_Wall";
            gameObject.collider.isTrigger = false;
            timer += Time.deltaTime;
        }
        else {
            // permet de ne pas executer tourne() pendant 2 sec sans renseigner linvoke
            if (tourneCallback == 0) {
                // The timer stays at or above pause until tourne finishes, so without the flag a
                // new coroutine would start every frame.
                StartCoroutine_Auto(tourne());
            }
        }
    }

    public virtual IEnumerator tourne () {
        tourneCallback = 1;
        // rajoute le nom "piege" à l'objet pour que le joueur prenne des dégats lors de la rotation et remets les co en mode trigger comme avant
        gameObject.name = "Piege";
        gameObject.collider.isTrigger = true;
        float endPosition;
        if (sens == 0) {
            endPosition = posFinal;
            sens = 1;
        }
        else {
            endPosition = posInitiale;
            sens = 0;
        }
        audio.Play();
        if (movetype == 1) {
            iTween.RotateTo(thisObject, new Hash {{"x",endPosition},{"time",2},{"islocal",true}});
        }
        else {
            if (movetype == 2) {
                iTween.RotateTo(thisObject, new Hash {{"y",endPosition},{"time",2},{"islocal",true}});
            }
            else {
                if (movetype == 3) {
                    iTween.RotateTo(thisObject, new Hash {{"z",endPosition},{"time",2},{"islocal",true}});
                }
                else {
                    if (movetype == 4) {
                        iTween.MoveTo(thisObject, new Hash {{"x",endPosition},{"time",2},{"islocal",true}});
                    }
                    else {
                        if (movetype == 5) {
                            iTween.MoveTo(thisObject, new Hash {{"y",endPosition},{"time",2},{"islocal",true}});
                        }
                        else {
                            if (movetype == 6) {
                                iTween.MoveTo(thisObject, new Hash {{"z",endPosition},{"time",2},{"islocal",true}});
                            }
                        }
                    }
                }
            }
        }
        // This wait matches the 2-second tween time, so the flag and timer reset only once the
        // movement has finished.
        yield return new WaitForSeconds(2);
        tourneCallback = 0;
        timer = 0;
    }

}
