using UnityEngine;

public class HH_InvokerOnTriggerExit : HH_Invoker
{
    [SerializeField] protected string objTagTriggering; // tag of the object that will cause invoking

    void OnTriggerExit(Collider other)
    {
        // Fires when an object with the matching tag leaves the trigger.
        if (objTagTriggering == other.tag)
            InvokeMethods();
    }

}
