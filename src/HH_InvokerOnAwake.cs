/*
 * Runs the inherited event during Awake, then logs two PlayerPrefs integers, which read 0 when
 * missing.
 */
using UnityEngine;

public class HH_InvokerOnAwake : HH_Invoker
{

    // Use this for initialization
    void Awake()
    {
        InvokeMethods();
        Debug.Log("LangFlag is: " + PlayerPrefs.GetInt("LangFlag").ToString());
        Debug.Log("Saved scene is: " + PlayerPrefs.GetInt("UnlockedSceneNum").ToString());
    }
}
