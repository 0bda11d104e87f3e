/*
 * When the scene starts, stores this level's name under the SETTINGS_LEVEL preference, replacing
 * any earlier value.
 */
using System;
using UnityScript.Lang;
[System.Serializable]
public class MovingMazeLevelSetup : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        UnityEngine.PlayerPrefs.SetString("SETTINGS_LEVEL", "008_movingmaze");
    }

    public virtual void Main()
    {
    }

    public MovingMazeLevelSetup() { }
}
