/*
 * Fires the inherited events when the PlayerPrefs string under a key equals an expected value,
 * both passed as one "key;value" string. Parts after a second ';' are ignored.
 */
using UnityEngine;

public class RR_InvokerOnPlayerPrefsStringValue : HH_Invoker
{
    public void InvokerOnStringValue(string parameter = "key;value")
    {
        char[] delimiterChars = {';'};
        string[] words = parameter.Split(delimiterChars);

        if(words[1] == PlayerPrefs.GetString(words[0]))
        {
            InvokeMethods();
        }
    }
}
