using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Wraps a TMP_Text, defaulting to the one on this object.
/// </summary>
public class HH_TmpManager : MonoBehaviour
{
    [SerializeField] private TMP_Text textComponent;

    private void OnEnable()
    {
        if (null == textComponent)
        {
            textComponent = GetComponent<TMP_Text>();
        }
    }

    public void AddStrikeThrough()
    {
        // Adds to the fontStyle, so bold or italic set earlier is kept.
        textComponent.fontStyle |= FontStyles.Strikethrough;
    }
}
