/*
 * Replaces the whole content of the inherited Text with the given string.
 */
using UnityEngine;

public class RQ_TextTextChanger : HH_TextManager
{
    public void ChangeText(string newText)
    {
        textToBeChanged.text = newText;
    }
}
