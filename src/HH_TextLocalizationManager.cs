/*
 * Shows one of fifteen inspector strings on a Text or TextMeshPro component, chosen by the
 * language code saved under gameLang in PlayerPrefs. SetGameLang saves a new code and relocalizes.
 * Enabling a component does the same when isToBeLocalizedOnEnable is set. Either way, LocalizeText
 * rewrites every manager found in the scene, not just the caller. The string overload of
 * ChangeText lets a single component accept text for one language only.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class HH_TextLocalizationManager : MonoBehaviour
{
    public bool isToBeLocalizedOnEnable = true;
    /// <summary>
    /// Chooses whether ChangeText writes to a UI Text or to a TMP_Text on this same object; the
    /// matching component must be present.
    /// </summary>
    public bool isUsingTMP;

    /// <summary>
    /// Array positions follow this order, so each component's strings must reach every index that
    /// the saved language can select.
    /// </summary>
    [Header("0EN/1KO/2DE/3CHS/4CHT/5FR/6IT/7ES/8CZH/9NL/10JP/11PO/12BRPT/13RU/14UKR")]
    [Tooltip("0EN/1KO/2DE/3CHS/4CHT/5FR/6IT/7ES/8CZH/9NL/10JP/11PO/12BRPT/13RU/14UKR")]
    public string[] strings;

    void OnEnable()
    {
        if(isToBeLocalizedOnEnable)
        {
            LocalizeText();
        }
    }

    /// <summary>
    /// Example: a saved code of FR leads LocalizeText to pass 5, so strings[5] is shown; an array
    /// shorter than six would then be out of range.
    /// </summary>
    private void ChangeText(int locNum)
    {
        if (!isUsingTMP)
        {
            GetComponent<Text>().text = strings[locNum];
        }

        else if (isUsingTMP)
        {
            GetComponent<TMP_Text>().text = strings[locNum];
        }
    }

    public void SetGameLang(string gameLang)
    {
        PlayerPrefs.SetString("gameLang", gameLang);
        LocalizeText();
    }

    private void LocalizeText()
    {
        // FindObjectsOfType returns only active managers, so inactive ones keep their old text
        // until they are enabled and, if flagged, relocalize themselves.
        HH_TextLocalizationManager[] txts = FindObjectsOfType<HH_TextLocalizationManager>();

        // Each branch maps one code to one index and then returns. A code not in this list, or no
        // saved code, changes no text at all.
        if ("EN" == PlayerPrefs.GetString("gameLang"))
        {
            for (int i = 0; i < txts.Length; i++)
            {
                txts[i].ChangeText(0);
            }
            return;
        }

        else if ("KO" == PlayerPrefs.GetString("gameLang"))
        {
            for (int i = 0; i < txts.Length; i++)
            {
                txts[i].ChangeText(1);
            }
            return;
        }

        else if ("DE" == PlayerPrefs.GetString("gameLang"))
        {
            for (int i = 0; i < txts.Length; i++)
            {
                txts[i].ChangeText(2);
            }
            return;
        }

        else if ("CHS" == PlayerPrefs.GetString("gameLang"))
        {
            for (int i = 0; i < txts.Length; i++)
            {
                txts[i].ChangeText(3);
            }
            return;
        }

        else if ("CHT" == PlayerPrefs.GetString("gameLang"))
        {
            for (int i = 0; i < txts.Length; i++)
            {
                txts[i].ChangeText(4);
            }
            return;
        }

        else if ("FR" == PlayerPrefs.GetString("gameLang"))
        {
            for (int i = 0; i < txts.Length; i++)
            {
                txts[i].ChangeText(5);
            }
            return;
        }

        else if ("IT" == PlayerPrefs.GetString("gameLang"))
        {
            for (int i = 0; i < txts.Length; i++)
            {
                txts[i].ChangeText(6);
            }
            return;
        }

        else if ("ES" == PlayerPrefs.GetString("gameLang"))
        {
            for (int i = 0; i < txts.Length; i++)
            {
                txts[i].ChangeText(7);
            }
            return;
        }

        else if ("CZH" == PlayerPrefs.GetString("gameLang"))
        {
            for (int i = 0; i < txts.Length; i++)
            {
                txts[i].ChangeText(8);
            }
            return;
        }

        else if ("NL" == PlayerPrefs.GetString("gameLang"))
        {
            for (int i = 0; i < txts.Length; i++)
            {
                txts[i].ChangeText(9);
            }
            return;
        }

        else if ("JP" == PlayerPrefs.GetString("gameLang"))
        {
            for (int i = 0; i < txts.Length; i++)
            {
                txts[i].ChangeText(10);
            }
            return;
        }

        else if ("PO" == PlayerPrefs.GetString("gameLang"))
        {
            for (int i = 0; i < txts.Length; i++)
            {
                txts[i].ChangeText(11);
            }
            return;
        }

        else if ("BRPT" == PlayerPrefs.GetString("gameLang"))
        {
            for (int i = 0; i < txts.Length; i++)
            {
                txts[i].ChangeText(12);
            }
            return;
        }

        else if ("RU" == PlayerPrefs.GetString("gameLang"))
        {
            for (int i = 0; i < txts.Length; i++)
            {
                txts[i].ChangeText(13);
            }
            return;
        }

        else if ("UKR" == PlayerPrefs.GetString("gameLang"))
        {
            for (int i = 0; i < txts.Length; i++)
            {
                txts[i].ChangeText(14);
            }
            return;
        }
    }

    /// <summary>
    /// Expects a language and a text joined by a semicolon, as in FR;Salut, and needs at least one
    /// semicolon so that a second fragment exists. The text is applied only when the language
    /// equals the saved code.
    /// </summary>
    public void ChangeText(string parameter = "gameLang,newText")
    {
        char[] separator = { ';' };

        string[] textFragment = parameter.Split(separator);

        if (textFragment[0] == PlayerPrefs.GetString("gameLang"))
        {
            if (!isUsingTMP)
            {
                GetComponent<Text>().text = textFragment[1];
            }

            else if (isUsingTMP)
            {
                GetComponent<TMP_Text>().text = textFragment[1];
            }
        }
    }
}
