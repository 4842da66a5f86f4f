using UnityEngine;

/// <summary>
/// Sets English as the language only while isFirstTime has never been stored.
/// </summary>
public class TEMP_LangFlagInitializer : MonoBehaviour
{
    void Start()
    {
        // Relies on running before TEMP_PlayerPrefsSetterForMapSelector writes isFirstTime;
        // otherwise the default is never applied.
        if(!PlayerPrefs.HasKey("isFirstTime"))
        {
            PlayerPrefs.SetString("gameLang", "EN");
        }
    }
}
