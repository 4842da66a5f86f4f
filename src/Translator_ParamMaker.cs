/*
 * Opens Google Translate on the escaped input text, one target language from langCodes per call.
 * After the last code, a call opens nothing and resets, so with 3 codes every 4th call only
 * resets.
 */
using UnityEngine;
using UnityEngine.UI;

public class Translator_ParamMaker : MonoBehaviour
{
    [SerializeField]
    Text inputFieldText;
    [SerializeField]
    string[] langCodes;
    uint langCodeCount;

    public void Translate()
    {
        if (langCodeCount < langCodes.Length)
        {
            Application.OpenURL("https://translate.google.com/?sl=auto&tl=" + langCodes[langCodeCount] + "&text=" + System.Uri.EscapeDataString(inputFieldText.text ?? "") + "&op=translate");
            langCodeCount++;
        }
        else
            ResetLandCodeCount();
    }

    public void ResetLandCodeCount()
    {
        langCodeCount = 0;
    }
}
