/*
 * Strikes through the inherited text by following each character with a combining overlay stroke.
 */
using UnityEngine;
using UnityEngine.UI;

public class HH_StrikeThroughTextManager : HH_TextManager
{
    private string strikeThrough;

    public void ApplyStrikethroughEffect()
    {
        strikeThrough = "";
        string stringToStrike = textToBeChanged.text;

        foreach (char c in stringToStrike)
        {
            // Example: "Run" becomes 6 characters. A second call also strikes the added marks,
            // doubling the length again.
            strikeThrough += c + "\u0336";
        }

        textToBeChanged.text = strikeThrough;
    }
}
