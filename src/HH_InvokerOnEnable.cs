/*
 * Runs the inherited event on enable, under its run-once rule.
 */
using UnityEngine;

public class HH_InvokerOnEnable : HH_Invoker
{
    void OnEnable()
    {
        InvokeMethods();
        SetIsInvoked(false);
    }
}
