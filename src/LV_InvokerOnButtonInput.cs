/*
 * Runs the inherited methods on the frame when any listed legacy input button is first pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class LV_InvokerOnButtonInput : HH_Invoker
{
    [SerializeField]private string[] buttons;

    // Update is called once per frame
    void Update()
    {
        foreach (string but in buttons)
        {
            // Two listed buttons pressed on the same frame run the methods twice.
            if (Input.GetButtonDown(but))
            {
                InvokeMethods();
            }
        }
    }
}
