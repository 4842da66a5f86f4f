/*
 * Runs the inherited event when a collider named as any list entry enters, and remembers the last
 * entering object whatever its name.
 */
using UnityEngine;

public class HH_InvokerOnTriggerByNames : HH_Invoker
{
    [SerializeField] protected string[] objNamesTriggering;
    private GameObject triggeredObj;

    private void OnEnable()
    {
        SetIsInvoked(false);
    }

    void OnTriggerEnter(Collider other)
    {
        triggeredObj = other.gameObject;
        // A name listed twice calls InvokeMethods twice, which matters only with isRecursive.
        for (int i = 0; i < objNamesTriggering.Length; i++)
            if (other.name == objNamesTriggering[i])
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
