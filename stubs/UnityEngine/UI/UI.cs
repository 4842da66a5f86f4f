// Stand-in for UnityEngine.UI: Text, Image, RawImage and Slider hold what the scripts set and
// clamp as Unity does; nothing is drawn.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;

        public bool IsActive()
        {
            return isActiveAndEnabled;
        }
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        private float fill = 1f;

        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp(value, 0f, 1f); }
        }
    }

    public class RawImage : Graphic
    {
        public Texture texture { get; set; }
    }

    public class Slider : Behaviour
    {
        private float sliderValue;

        public float minValue { get; set; }
        public float maxValue { get; set; } = 1f;

        public float value
        {
            get { return sliderValue; }
            set { sliderValue = Mathf.Clamp(value, minValue, maxValue); }
        }
    }
}
