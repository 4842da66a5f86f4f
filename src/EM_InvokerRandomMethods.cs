using UnityEngine;
using UnityEngine.Events;

// Picks one UnityEvent at random from its array and invokes it. Optional recursive mode resets isInvoked each call.
public class EM_InvokerRandomMethods : MonoBehaviour
{
    [SerializeField]
    private UnityEvent[] methods;
    private bool isInvoked;
    [SerializeField]
    private bool isRecursive;

    public void InvokeRandomMethods()
    {
        // Without isRecursive, the first call latches isInvoked and later calls do nothing until
        // SetIsInvoked(false).
        if (isInvoked == false)
        {
            SetIsInvoked(true);
            // Integer Range excludes the max, so every index can be chosen; an empty array throws.
            methods[Random.Range(0, methods.Length)].Invoke();

            if (isRecursive == true)
            {
                SetIsInvoked(false);
            }
        }
    }

    protected void SetIsInvoked(bool isInvoked)
    {
        this.isInvoked = isInvoked;
    }

    protected bool GetIsInvoked()
    {
        return isInvoked;
    }
}
