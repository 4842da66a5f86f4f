/*
 * Runs the inherited event when a collider with any listed tag enters, and remembers the last
 * entering object whatever its tag.
 */
using UnityEngine;

public class HH_InvokerOnTriggerByTags : HH_Invoker
{
    [SerializeField] protected string[] objTagsTriggering;
    private GameObject triggeredObj;

    private void OnEnable()
    {
        SetIsInvoked(false);
    }

    void OnTriggerEnter(Collider other)
    {
        triggeredObj = other.gameObject;
        // Duplicate tags in the list mean repeated InvokeMethods calls on one enter.
        for (int i = 0; i < objTagsTriggering.Length; i++)
            if (other.tag == objTagsTriggering[i])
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
