/*
 * Changes a slider's value by fixed amounts or drains it steadily over time.
 */
using UnityEngine;
using UnityEngine.UI;

public class LV_SliderManager : MonoBehaviour
{
    [SerializeField] private Slider slider;
    private bool isDecreasingInRealtime;

    private void OnEnable()
    {
        if(null == slider)
        {
            slider = GetComponent<Slider>();
        }
    }

    public void AddValue(float val)
    {
        slider.value += val;
    }

    public void StartDecreaseSliderInRealtime()
    {
        isDecreasingInRealtime = true;
    }

    private void Update()
    {
        if(isDecreasingInRealtime)
        {
            // Drains one slider unit per second for as long as the component is enabled; the
            // slider's own range stops the value at its minimum.
            slider.value -= Time.deltaTime;
        }
    }
}
