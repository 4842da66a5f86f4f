/*
 * Base invoker that runs an Inspector-set event, either at once or one frame later. Without
 * isRecursive it runs only on the first call ever; with it, every call runs.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

public class HH_Invoker : MonoBehaviour
{
    [SerializeField] private UnityEvent methods;   // methods to run
    private bool isInvoked = false;
    [SerializeField] private bool isRecursive = false;  // does method run again once set to false
    private bool isInvokedAtLeastOneTime = false;
    [SerializeField] private bool isWaitingForAFrame = false; // is waiting for a frame

    public void InvokeMethods()
    {
        // With isWaitingForAFrame, the run comes one frame later.
        if (isWaitingForAFrame)
            StartCoroutine(WaitForAFrame());
        else
            RunMethods();
    }

    private void RunMethods()
    {
        // isInvokedAtLeastOneTime is never cleared, so subclasses calling SetIsInvoked(false)
        // cannot make a non-recursive invoker fire again; only isRecursive allows repeats.
        if (!isInvokedAtLeastOneTime || isRecursive)
        {
            if (isRecursive)
                SetIsInvoked(false);

            if (!isInvoked)
            {
                methods.Invoke();
                SetIsInvoked(true);
                isInvokedAtLeastOneTime = true;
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

    public void SetIsRecursive(bool isRecursive)
    {
        this.isRecursive = isRecursive;
    }

    IEnumerator WaitForAFrame()
    {
        // Yielding 0 resumes on the next frame.
        yield return 0;
        RunMethods();
    }
}
