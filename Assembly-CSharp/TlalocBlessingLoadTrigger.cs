/*
 * Reacts to the object named ActionHeroine entering this trigger. It flags the level as ended on
 * the MainCamera's mainCamera script, stores NextScene under SETTINGS_LEVEL, and after one second
 * swaps to the loader camera with a message and face picked from the saved settings. It then loads
 * NextScene. Start has to run before the trigger fires, because it caches the settings and the
 * camera script. The triggered flag limits the sequence to one run.
 */
using System;
using UnityScript.Lang;
[System.Serializable]
public class TlalocBlessingLoadTrigger : UnityEngine.MonoBehaviour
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
        // The language value decides the message later; because missing keys read as 0, the French
        // text is the default.
        SETTINGS_Language = UnityEngine.PlayerPrefs.GetInt("SETTINGS_Language");
        SETTINGS_Quality = UnityEngine.PlayerPrefs.GetInt("SETTINGS_Quality");
        SETTINGS_Sound = UnityEngine.PlayerPrefs.GetFloat("SETTINGS_Sound");
        SETTINGS_Music = UnityEngine.PlayerPrefs.GetFloat("SETTINGS_Music");
        SETTINGS_Blood = UnityEngine.PlayerPrefs.GetInt("SETTINGS_Blood");
        // CHARACTER_GENRE picks which loader face stays shown; only the value 1 counts as
        // distinct.
        CHARACTER_GENRE = UnityEngine.PlayerPrefs.GetInt("CHARACTER_GENRE");
        GO_Cam = UnityEngine.GameObject.Find("MainCamera");
        // There is no null check, so MainCamera and its mainCamera component are required before
        // OnTriggerEnter writes Level_End.
        GO_CamJS = (mainCamera)GO_Cam.GetComponent("mainCamera");
        triggered = 0;
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider collider)
    {
        // Any collider whose object is named ActionHeroine passes the check, but only while
        // triggered is still 0.
        if (collider.gameObject.name == "ActionHeroine" && triggered == 0)
        {
            // Level_End becomes 1 immediately, not after the loader delay.
            GO_CamJS.Level_End = 1;
            triggered = 1;
            // StartCoroutine_Auto lets ShowLoader wait across frames; this call does not block.
            StartCoroutine_Auto(ShowLoader());
        }
    }

    public virtual System.Collections.IEnumerator ShowLoader()
    {
        UnityEngine.PlayerPrefs.SetString("SETTINGS_LEVEL", NextScene);
        System.String texte = null;
        // English is chosen only for a language value of exactly 1.
        if (SETTINGS_Language == 1)
        {
            texte = "If you ever forgot to buy the bread befor entering, \r\nyou'r doomed !\r\nI learnt some more information on the walls writings.\r\nThe one who will succeed the trials will be blessed \r\nand honoured by Tlaloc himself !\r\nTime to get some gain of this situation...";
        }
        else
        {
            texte = "Faut pas avoir oublié le pain dans un truc pareil... \r\nmais j'ai pu en savoir plus sur les bas reliefs ! \r\nA priori, celui qui passera les épreuves \r\nsera récompensé et bénit par Tlaloc lui même !\r\nAutant joindre l'utile au désagréable !";
        }

        // One second passes before the loader screen is searched for.
        yield return new UnityEngine.WaitForSeconds(1);

        UnityEngine.GameObject loaderWindow = UnityEngine.GameObject.Find("LoadWindow");
        // When LoadWindow is absent, this block and its extra 2-second wait are skipped.
        if (loaderWindow)
        {
            UnityEngine.GameObject Controls = UnityEngine.GameObject.Find("HUD_Controls");
            UnityEngine.Vector3 controlsPosition = Controls.transform.position;
            // HUD_Controls is required here; its position keeps y and z and only x is set to 300.
            controlsPosition.x = 300;
            Controls.transform.position = controlsPosition;
            UnityEngine.GameObject loaderGO = UnityEngine.GameObject.Find("Text_loader");
            UnityEngine.TextMesh loaderText = (UnityEngine.TextMesh)loaderGO.GetComponent("TextMesh");
            UnityEngine.GameObject loaderMia = UnityEngine.GameObject.Find("VISAGE_mia");
            UnityEngine.GameObject loaderVincent = UnityEngine.GameObject.Find("VISAGE_vincent");
            UnityEngine.GameObject thisCam = UnityEngine.GameObject.Find("MainCamera");
            UnityEngine.GameObject loadCam = UnityEngine.GameObject.Find("LoaderCam");
            // Exactly one of the two faces is hidden: Vincent's for 1, Mia's otherwise.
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
            // The view switches by enabling LoaderCam and then disabling MainCamera.
            loadCam.camera.enabled = true;
            thisCam.camera.enabled = false;
            yield return new UnityEngine.WaitForSeconds(2);
        }
        // The load happens 3 seconds after entry with a LoadWindow, and 1 second after entry
        // without one.
        UnityEngine.Application.LoadLevel(NextScene);
    }

    public virtual void Main()
    {
    }

    public TlalocBlessingLoadTrigger() { }
}
