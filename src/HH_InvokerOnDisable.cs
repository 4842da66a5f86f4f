using UnityEngine;

// <InvokerOnDisable>
// want to do something when this obj disable
// set conditions through the editor
// attach this component onto the target

public class HH_InvokerOnDisable : HH_Invoker
{
    void OnDisable()
    {
        InvokeMethods();
        // Clearing the flag lets a recursive invoker fire again on the next disable. For a
        // non-recursive invoker, the base class still allows only one run.
        SetIsInvoked(false);
    }
}
