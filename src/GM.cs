/*
 * Keeps the best distance in PlayerPrefs, and the setter saves only values above the stored one.
 */
using UnityEngine;

public static class GM{
    public static float MaxDistance {
        get {return PlayerPrefs.GetFloat("MaxDistance",0);}
        set { if(value > MaxDistance) {PlayerPrefs.SetFloat("MaxDistance", value); PlayerPrefs.Save();}}
    }
}
