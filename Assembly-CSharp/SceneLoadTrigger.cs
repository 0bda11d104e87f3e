/*
 * Ends the level when the object named ActionHeroine enters this trigger. It sets Level_End on the
 * MainCamera's mainCamera component, saves NextScene under SETTINGS_LEVEL, waits one second, shows
 * a loader screen with a message in the chosen language, and then loads NextScene. Start must run
 * first, because it reads the language and character choice from PlayerPrefs and caches the camera
 * script that OnTriggerEnter writes to. If the scene has no LoadWindow object, the loader screen
 * is skipped and NextScene loads right after the pause.
 */
using System;
using UnityScript.Lang;
[System.Serializable]
public class SceneLoadTrigger : UnityEngine.MonoBehaviour
{
    public string NextScene;

    private int CHARACTER_GENRE;

    private int SETTINGS_Language;

    private int SETTINGS_Quality;

    private float SETTINGS_Sound;

    private float SETTINGS_Music;

    private int SETTINGS_Blood;

    private UnityEngine.GameObject GO_Cam;

    private mainCamera GO_CamJS;

    private int triggered;

    public virtual void Start()
    {
        // An unsaved PlayerPrefs key reads as 0, so a player who never chose a language gets the
        // French text in ShowLoader.
        SETTINGS_Language = UnityEngine.PlayerPrefs.GetInt("SETTINGS_Language");
        SETTINGS_Quality = UnityEngine.PlayerPrefs.GetInt("SETTINGS_Quality");
        SETTINGS_Sound = UnityEngine.PlayerPrefs.GetFloat("SETTINGS_Sound");
        SETTINGS_Music = UnityEngine.PlayerPrefs.GetFloat("SETTINGS_Music");
        SETTINGS_Blood = UnityEngine.PlayerPrefs.GetInt("SETTINGS_Blood");
        CHARACTER_GENRE = UnityEngine.PlayerPrefs.GetInt("CHARACTER_GENRE");
        // An object named MainCamera with a mainCamera component must exist, because neither the
        // lookup nor the cast is null-checked before OnTriggerEnter uses the result.
        GO_Cam = UnityEngine.GameObject.Find("MainCamera");
        GO_CamJS = (mainCamera)GO_Cam.GetComponent("mainCamera");
        triggered = 0;
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider collider)
    {
        // The match is by object name only, and triggered is never reset, so later entries by the
        // heroine do nothing.
        if (collider.gameObject.name == "ActionHeroine" && triggered == 0)
        {
            // The flag is set at the moment of entry, before the one-second wait in ShowLoader.
            GO_CamJS.Level_End = 1;
            triggered = 1;
            // The coroutine runs across later frames, so OnTriggerEnter returns at once.
            StartCoroutine_Auto(ShowLoader());
        }
    }

    public virtual System.Collections.IEnumerator ShowLoader()
    {
        UnityEngine.PlayerPrefs.SetString("SETTINGS_LEVEL", NextScene);
        System.String texte = null;
        // A value of 1 picks English; every other value, including the unset 0, picks French.
        if (SETTINGS_Language == 1)
        {
            texte = "Accordingly the wall writings, there is a trial \r\nin wich the penitent must succeed to gain\r\ni dont know what exactly...\r\nas i dont feel nore as a penitent, \r\nnore as a 'i dont know what'...";
        }
        else
        {
            texte = "D'après les bas reliefs de la salle, \r\nil est question d'une épreuve ou doit passer \r\nle pénitent pour arriver à je ne sais quoi... \r\ncomme je ne me sent ni l'âme d'un pénitent, \r\nni d'un je ne sais quoi...";
        }

        yield return new UnityEngine.WaitForSeconds(1);

        UnityEngine.GameObject loaderWindow = UnityEngine.GameObject.Find("LoadWindow");
        // A missing LoadWindow converts to false, which skips the loader screen and its 2-second
        // hold.
        if (loaderWindow)
        {
            UnityEngine.GameObject Controls = UnityEngine.GameObject.Find("HUD_Controls");
            UnityEngine.Vector3 controlsPosition = Controls.transform.position;
            // Only x changes, to 300, and HUD_Controls keeps its y and z; HUD_Controls must exist
            // whenever LoadWindow does.
            controlsPosition.x = 300;
            Controls.transform.position = controlsPosition;
            UnityEngine.GameObject loaderGO = UnityEngine.GameObject.Find("Text_loader");
            UnityEngine.TextMesh loaderText = (UnityEngine.TextMesh)loaderGO.GetComponent("TextMesh");
            UnityEngine.GameObject loaderMia = UnityEngine.GameObject.Find("VISAGE_mia");
            UnityEngine.GameObject loaderVincent = UnityEngine.GameObject.Find("VISAGE_vincent");
            UnityEngine.GameObject thisCam = UnityEngine.GameObject.Find("MainCamera");
            UnityEngine.GameObject loadCam = UnityEngine.GameObject.Find("LoaderCam");
            // A CHARACTER_GENRE of 1 hides VISAGE_vincent; any other value hides VISAGE_mia.
            if (CHARACTER_GENRE == 1)
            {
                loaderVincent.renderer.enabled = false;
            }
            else
            {
                loaderMia.renderer.enabled = false;
            }
            loaderText.text = texte;
            loaderText.characterSize = 0.003f;
            // LoaderCam is enabled before MainCamera is disabled, so a camera is rendering at
            // every step of the switch.
            loadCam.camera.enabled = true;
            thisCam.camera.enabled = false;
            yield return new UnityEngine.WaitForSeconds(2);
        }
        // With the loader screen the scene changes 3 seconds after entry (1 + 2); without it,
        // after 1 second.
        UnityEngine.Application.LoadLevel(NextScene);
    }

    public virtual void Main()
    {
    }

    public SceneLoadTrigger() { }
}
