using UnityEngine;

public class HH_InvokerOnTriggerStay : HH_Invoker
{
    [SerializeField] protected string objTagTriggering; // tag of the object that will cause invoking
    void OnTriggerStay(Collider other)
    {
        if (objTagTriggering == other.tag)
        {
            
            InvokeMethods();
            // The cleared flag matters only for recursive invokers; otherwise the base class stops
            // later runs after the first.
            SetIsInvoked(false);
        }
    }
}
