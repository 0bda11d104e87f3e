/*
 * At scene start, writes this level's name to the SETTINGS_LEVEL preference, overwriting whatever
 * level was saved before.
 */
using System;
using UnityScript.Lang;
[System.Serializable]
public class PlatformLevelSetup : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        UnityEngine.PlayerPrefs.SetString("SETTINGS_LEVEL", "009_plateform");
    }

    public virtual void Main()
    {
    }

    public PlatformLevelSetup() { }
}
