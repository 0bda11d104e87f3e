/*
 * Once the level begins, resets Activated to 0 on the Talk, Push and Flee objects, then records
 * this level's name under SETTINGS_LEVEL.
 */
using System;
using UnityScript.Lang;
[System.Serializable]
public class StairOfDeathLevelSetup : UnityEngine.MonoBehaviour
{
    private infoActivation Talk;

    private infoActivation Push;

    private infoActivation Flee;

    public virtual void Start()
    {
        UnityEngine.GameObject go = null;
        go = UnityEngine.GameObject.Find("Talk");
        Talk = (infoActivation)go.GetComponent("infoActivation");
        Talk.Activated = 0;
        go = UnityEngine.GameObject.Find("Push");
        Push = (infoActivation)go.GetComponent("infoActivation");
        Push.Activated = 0;
        go = UnityEngine.GameObject.Find("Flee");
        Flee = (infoActivation)go.GetComponent("infoActivation");
        Flee.Activated = 0;
        // The level name is written only after Talk, Push and Flee are all reset; a failure in any
        // lookup skips this write.
        UnityEngine.PlayerPrefs.SetString("SETTINGS_LEVEL", "006_thestairofdeath");
    }

    public virtual void Main()
    {
    }

    public StairOfDeathLevelSetup() { }
}
