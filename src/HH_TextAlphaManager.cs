/*
 * Sets the inherited text's opacity and keeps its red, green and blue as they are.
 */
using UnityEngine;
using UnityEngine.UI;

public class HH_TextAlphaManager : HH_TextManager
{  
    public void ChangeTextAlpha(float newAlpha)
    {
        textToBeChanged.color = new Vector4(textToBeChanged.color.r, textToBeChanged.color.g, textToBeChanged.color.b, newAlpha);
    }
}
