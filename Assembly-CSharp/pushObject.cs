/*
 * Push block that opens a door when shoved into an object named Trigger_<n>. OnTriggerEnter
 * records the trigger index on the main camera component, starts openDoor, sinks the trigger,
 * attaches a sparkle and retags this block. Four seconds later it activates a Flee prompt if one
 * exists. openDoor lights the door, pans to its camera through PaneAndZoom, plays the open
 * animation and sound, switches back to MainCamera and can spawn water beside the block.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang;


[Serializable]
public partial class pushObject : MonoBehaviour
{
    public int activateWater = 0;
    public GameObject Porte;
    public GameObject water;
    public float posX;
    public float posY;
    public float posZ;

    private GameObject door1Light;
    private int moving = 0;
    private mainCamera JS_Camera;
    private GameObject MyCamera;
    private Vector3 position;

    public virtual void Start()
    {
        // With no door assigned, Door_1 is used, and its light is then found as Door_1_light.
        if (!Porte)
            Porte = GameObject.Find("Door_1");
        door1Light = GameObject.Find(Porte.name + "_light");
        MyCamera = GameObject.Find("MainCamera");
        JS_Camera = (mainCamera)MyCamera.GetComponent("mainCamera");
        position = transform.position;
        // Zero means unset; openDoor reads only posY, taking x and z from this block's own
        // position.
        if (posX == 0)
            posX = -6f;
        if (posY == 0)
            posY = -0.1f;
        if (posZ == 0)
            posZ = -3f;
    }

    public virtual void Update()
    {
        if (position != transform.position)
        {
            moving = 1;
        }
        else
        {
            moving = 0;
        }
        position = transform.position;
    }

    public virtual IEnumerator OnTriggerEnter(Collider collider)
    {
        string nom = collider.gameObject.name;
        string[] myIdentifiants = nom.Split(new char[] { '_' });
        if (myIdentifiants[0] == "Trigger")
        {
            this.audio.Play();
            // The part after the underscore is the slot index, e.g. Trigger_3 sets
            // TriggerActivated[3] to 1; a name without a numeric second part makes the split
            // lookup or int.Parse throw.
            JS_Camera.TriggerActivated[int.Parse(myIdentifiants[1])] = 1;
            StartCoroutine(this.openDoor());
            collider.gameObject.transform.localPosition = new Vector3(collider.gameObject.transform.localPosition.x, -100, collider.gameObject.transform.localPosition.z);
            GameObject MySparkle = (GameObject)UnityEngine.Object.Instantiate(JS_Camera.Effects[0], new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
            MySparkle.transform.parent = this.transform;
            // The sparkle prefab is the first entry of the camera component's Effects and sits at
            // -0.15 on the block's local z.
            MySparkle.transform.localPosition = new Vector3(0f, 0f, -0.15f);
            // Layer 2 is Unity's built-in Ignore Raycast layer, and the new name means lookups by
            // the block's old name no longer find it.
            this.gameObject.layer = 2;
            this.gameObject.name = "AlreadyPushed";
            // Flee is activated only after a 4-second delay and only if an object with that name
            // exists.
            yield return new WaitForSeconds(4);
            GameObject Flee = GameObject.Find("Flee");
            if (Flee)
            {
                infoActivation JSFlee = (infoActivation)Flee.GetComponent("infoActivation");
                JSFlee.Activated = 1;
            }

        }
    }

    public virtual IEnumerator openDoor()
    {
        yield return new WaitForSeconds(1);
        door1Light.light.intensity = 1.8f;
        this.StartCoroutine(this.PaneAndZoom("MainCamera", Porte.name + "_camera", 2));
        // Slot 1 is set to 2 whichever slot the trigger set to 1.
        JS_Camera.TriggerActivated[1] = 2;
        Porte.animation.Play("Door_Open");
        Porte.audio.Play();
        yield return new WaitForSeconds(1f);
        Porte.animation.Stop("Door_Open");
        yield return new WaitForSeconds(1f);
        switchCamera(Porte.name + "_camera", "MainCamera");
        if (activateWater == 1)
        {

            yield return new WaitForSeconds(0.5f);
            // Water spawns at this block's x and z at height posY, turned 90 degrees about Y.
            GameObject myWater = (GameObject)UnityEngine.Object.Instantiate(water, new Vector3(transform.position.x, posY, transform.position.z), Quaternion.Euler(0f, 90f, 0f));
            myWater.gameObject.name = "Daylight Water";

        }

    }
    public virtual IEnumerator PaneAndZoom(string source, string destination, int speed)
    {
        GameObject CameraSource = GameObject.Find(source);
        GameObject CameraDestination = GameObject.Find(destination);
        // Here the destination camera is enabled before it moves, so the view travels from the
        // source position back to the destination's own.
        switchCamera(source, destination);
        Vector3 DestinationTransform = CameraDestination.transform.position;
        float caX;
        float caY;
        float caZ;
        float las;

        caX = System.Math.Abs(CameraSource.transform.position.x - DestinationTransform.x);
        caY = System.Math.Abs(CameraSource.transform.position.y - DestinationTransform.y);
        caZ = System.Math.Abs(CameraSource.transform.position.z - DestinationTransform.z);
        // las is the straight-line gap between the cameras, e.g. axis gaps 3, 4 and 0 give 5.
        las = Mathf.Pow(Mathf.Pow(caX, 2) + Mathf.Pow(caY, 2) + Mathf.Pow(caZ, 2), .5f);
        CameraDestination.transform.position = CameraSource.transform.position;
        iTween.MoveTo(CameraDestination, iTween.Hash("position", DestinationTransform, "time", speed, "speed", 10));
        yield return 0;
        if (!CameraSource)
            yield break;
        if (!CameraDestination)
            yield break;
    }

    public virtual void switchCamera(string source, string destination)
    {
        GameObject.Find(source).camera.enabled = false;
        GameObject.Find(destination).camera.enabled = true;
    }
}
