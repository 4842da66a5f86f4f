/*
 * Writes the inspector's default language flag to PlayerPrefs "LangFlag" only when that key is
 * absent, so a stored choice is never overwritten.
 */
using UnityEngine;

public class HH_LocalizationManager : MonoBehaviour
{
    [SerializeField]
    int defaultLanguageFlag;

    public void SetLangAsDefaultFlag()
    {
        if (false == PlayerPrefs.HasKey("LangFlag"))
        {
            PlayerPrefs.SetInt("LangFlag", defaultLanguageFlag);
        }       
    }
}
