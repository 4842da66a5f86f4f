/*
 * Base class for the text helpers: when no Text is assigned, it fills the protected reference from
 * this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class HH_TextManager : MonoBehaviour
{
    [SerializeField] protected Text textToBeChanged;

    private void OnEnable()
    {
        if(null == textToBeChanged)
        {
            textToBeChanged = GetComponent<Text>();
        }
    }
}
