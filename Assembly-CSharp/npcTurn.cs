/*
 * Runs a one-time scripted scene when ActionHeroine enters this trigger. The scene hides the HUD
 * controls, pans the view to VincentCamera and shows a talk window. The integer script field is
 * the shared state machine: OnTriggerEnter leaves it at 8, then Update advances it through
 * script8, script9 and the step-10 block, and each stage sets the next value itself. A camera tap
 * forces pause below zero, and every stage waits on that. The scene ends with an explosion, the
 * skeleton marked dead, a light raised, the controls restored and the Push prompt activated.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang;

[Serializable]
public class npcTurn : MonoBehaviour
{
    public GameObject PlayerPerso;
    public GameObject skeleton;
    public GameObject TalkWindow;
    public GameObject explode;
    public Transform control;
    public Camera thisCameraCam;
    public Camera globalCameraCam;
    public int isTurned;
    public int isDead = 0;
    public int lightOn = 0;
    public int windowsActivated = 0;
    public int script = 0;
    public float pause = 0;
    public Vector3 InitialControlPos;
    public Quaternion initialLookat;
    public skeletondie JSskeleton;
    public mainCamera JScamera;
    public Light triggersLights;
    public AudioClip[] effetsSon;

    public virtual void Start()
    {
        GameObject MyMainCamera = GameObject.Find("MainCamera");
        JScamera = (mainCamera)MyMainCamera.GetComponent("mainCamera");
        PlayerPerso = GameObject.Find("ActionHeroine");
        initialLookat = transform.rotation;
        JSskeleton = (skeletondie)skeleton.GetComponent("skeletondie");
    }

    /// <summary>
    /// Puts the destination camera on the source camera's pose, swaps which camera is enabled, then
    /// tweens the destination back to its own stored position and rotation over speed seconds. It
    /// exits early if either object is not found by name.
    /// </summary>
    public virtual IEnumerator PaneAndZoom(string source, string destination, int speed)
    {
        GameObject CameraSource = GameObject.Find(source);
        if (!CameraSource)
            yield break;
        GameObject CameraDestination = GameObject.Find(destination);
        if (!CameraDestination)
            yield break;
        Vector3 DestinationTransform = CameraDestination.transform.position;
        Quaternion DestinationLookAt = CameraDestination.transform.rotation;
        CameraDestination.transform.position = CameraSource.transform.position;
        CameraDestination.transform.rotation = CameraSource.transform.rotation;
        CameraSource.camera.enabled = false;
        CameraDestination.camera.enabled = true;
        iTween.MoveTo(CameraDestination, iTween.Hash("position", DestinationTransform, "time", speed));
        iTween.RotateTo(CameraDestination, iTween.Hash("x", DestinationLookAt.eulerAngles.x, "y", DestinationLookAt.eulerAngles.y, "z", DestinationLookAt.eulerAngles.z, "time", speed));
        yield return new WaitForSeconds(speed);
    }

    public virtual IEnumerator OnTriggerEnter(Collider collision)
    {
        // Requiring script == 0 lets only the first entry start the scene; setting script to 1
        // straight away stops a second contact during the one-second wait from restarting it.
        if (collision.gameObject.name == "ActionHeroine" && script == 0)
        {
            infoActivation Talk = null;
            GameObject TalkGO = GameObject.Find("Talk");
            this.audio.PlayOneShot(effetsSon[0]);
            Talk = (infoActivation)TalkGO.GetComponent("infoActivation");
            Talk.Activated = 2;
            script = 1;
            // Parks the HUD controls far off-screen; script9 puts them back at InitialControlPos.
            control.position = new Vector3(100, 100, 100);
            StartCoroutine(this.PaneAndZoom("MainCamera", "VincentCamera", 2));
            isTurned = 1;
            yield return new WaitForSeconds(1);
            TalkWindow.transform.localPosition = new Vector3(TalkWindow.transform.localPosition.x, 0, TalkWindow.transform.localPosition.z);
            // From here the scene waits on Update: step 8 runs only once a tap has driven pause
            // below zero.
            pause = 10f;
            script = 8;
        }
    }

    public virtual void Update()
    {
        // HUD_Controls may not exist yet when Start runs, so it is looked up each frame until
        // found, and its position at that moment is kept for script9 to restore.
        if (!control)
        {
            GameObject controlsGO = GameObject.Find("HUD_Controls");
            if (controlsGO)
            {
                control = controlsGO.transform;
                InitialControlPos = control.position;
            }
        }
        if (JScamera.tap > 0)
        {
            pause = -1f;
            JScamera.tap = 0;
        }
        // script8 sets script to 0 on its first line, so this coroutine is started once rather
        // than every frame.
        if (script == 8 && !(pause >= 0))
            StartCoroutine(script8());

        if (script == 9 && !(pause >= 0))
            script9();

        // pause stays negative from the tap, so steps 9 and 10 run on consecutive frames once
        // script8 hands over.
        if (script == 10 && !(pause >= 0))
        {
            globalCameraCam.enabled = true;
            thisCameraCam.enabled = false;
            GameObject Push = GameObject.Find("Push");
            infoActivation JSPush = (infoActivation)Push.GetComponent("infoActivation");
            JSPush.Activated = 1;
            script = 11;
        }
    }

    public virtual IEnumerator script8()
    {
        script = 0;
        TalkWindow.transform.localPosition = new Vector3(TalkWindow.transform.localPosition.x, -150, TalkWindow.transform.localPosition.z);
        yield return new WaitForSeconds(1);
        // Spawned at the origin, then parented and zeroed locally so the explosion sits on this
        // NPC.
        GameObject Go_Explode = (GameObject)UnityEngine.Object.Instantiate(explode, new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
        this.audio.PlayOneShot(effetsSon[1]);
        Go_Explode.transform.parent = transform;
        Go_Explode.transform.localPosition = new Vector3(0f, 0f, 0f);
        JSskeleton.isDead = 1;
        yield return new WaitForSeconds(3);
        // Step 9 is unlocked after the 3-second wait, just before the explosion object is removed.
        script = 9;
        UnityEngine.Object.Destroy(Go_Explode);
    }

    public virtual void script9()
    {
        triggersLights.intensity = 0.4f;
        lightOn = 1;
        script = 10;
        control.position = InitialControlPos;
    }
}
