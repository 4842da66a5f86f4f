/*
 * Runs the inherited event when a collider with the given tag enters, and remembers the last
 * object that entered so HH_InteractionManager can read it.
 */
using UnityEngine;

public class HH_InvokerOnTrigger : HH_Invoker
{
    [SerializeField] protected string objTagTriggering; // tag of the object that will cause invoking
    private GameObject triggeredObj;

    private void OnEnable()
    {
        SetIsInvoked(false);
    }

    void OnTriggerEnter(Collider other)
    {
        // Stored before the tag check, so any entering collider replaces it.
        triggeredObj = other.gameObject;
        if (other.tag == objTagTriggering)
        {
            InvokeMethods();
        }
    }

    public GameObject GetTriggeredObj()
    {
        return triggeredObj;
    }

    public void SetTriggeredObj(GameObject newTriggeredObj)
    {
        triggeredObj = newTriggeredObj;
    }

}
