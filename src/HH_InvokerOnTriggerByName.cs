/*
 * Runs the inherited event when a collider whose GameObject name exactly matches enters, and
 * remembers the last entering object whatever its name.
 */
using UnityEngine;

public class HH_InvokerOnTriggerByName : HH_Invoker
{
    [SerializeField] protected string objNameTriggering;
    private GameObject triggeredObj;

    private void OnEnable()
    {
        SetIsInvoked(false);
    }

    void OnTriggerEnter(Collider other)
    {
        triggeredObj = other.gameObject;
        if (other.name == objNameTriggering)
            InvokeMethods();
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
