/*
 * Fires the inherited events when an entering collider has a direct child with the configured name
 * whose active state equals hasToBeActiveToInvoke. The first match fires once and ends the search.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class RR_InvokerOnChildActivation : HH_Invoker
{
    [SerializeField]
    private string childName;
    [SerializeField]
    private bool hasToBeActiveToInvoke;
    private void OnTriggerEnter(Collider other)
    {
        children.Clear();

        for(int i = 0; i < other.transform.childCount; i++)
        {
            child = other.transform.GetChild(i);
            if(child.gameObject.activeSelf == hasToBeActiveToInvoke && child.gameObject.name == childName)
            {
                InvokeMethods();
                break;
            }
        }
    }

    /// <summary>
    /// Returns the child that matched on the last enter.
    /// </summary>
    protected Transform GetTriggeredChild()
    {
        return child;
    }

    [SerializeField]
    private List<Transform> children;
    /// <summary>
    /// Holds the last child examined: the match when the loop breaks, otherwise the last child
    /// checked.
    /// </summary>
    private Transform child;
}
