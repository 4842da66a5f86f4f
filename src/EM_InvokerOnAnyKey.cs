using UnityEngine;

// On any key press, invoke the inspector-bound UnityEvents. Inherits HH_Invoker wiring, specializes trigger.
public class EM_InvokerOnAnyKey : HH_Invoker
{
    void Update()
    {
        // anyKey stays true every frame a key is held, so events repeat while held.
        if (Input.anyKey)
        {
            InvokeMethods();
        }
    }
}
