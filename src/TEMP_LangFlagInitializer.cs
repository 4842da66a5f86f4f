using UnityEngine;

/// <summary>
/// Sets English as the language only while no language has been stored.
/// </summary>
public class TEMP_LangFlagInitializer : MonoBehaviour
{
    void Start()
    {
        if(!PlayerPrefs.HasKey("gameLang"))
        {
            PlayerPrefs.SetString("gameLang", "EN");
        }
    }
}
