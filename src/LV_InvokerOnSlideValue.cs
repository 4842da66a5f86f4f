/*
 * Compares a target number with a slider and runs one of two event lists, depending on which is
 * larger.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class LV_InvokerOnSlideValue : HH_Invoker
{
    [Header("'Methods' above will be invoked when the value is more than targetValue")]
    [SerializeField] private Slider slider;
    [SerializeField] private UnityEvent methodsOnLessValue;

    private void OnEnable()
    {
        if(null == slider)
        {
            slider = GetComponent<Slider>();
        }
    }

    public void CompareValues(float targetValue)
    {
        // The test is strict: a target of 0.5 with the slider at exactly 0.5 runs
        // methodsOnLessValue, not the inherited methods.
        if (targetValue < slider.value)
        {
            InvokeMethods();
        }

        else if (targetValue >= slider.value)
        {
            methodsOnLessValue.Invoke();
        }
    }
}
