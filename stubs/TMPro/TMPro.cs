// Stand-in for TextMeshPro (TMPro): text components, the dropdown and the input validator base.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public enum FontStyles
    {
        Normal = 0,
        Strikethrough = 64
    }

    public class TMP_Text : Graphic
    {
        public string text { get; set; } = "";
        public FontStyles fontStyle { get; set; }
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }

    public class TMP_Dropdown : Behaviour
    {
        public int value { get; set; }
    }

    // An input field calls Validate for each typed character; 0 rejects it.
    public abstract class TMP_InputValidator : Object
    {
        public abstract char Validate(ref string text, ref int pos, char ch);
    }
}
