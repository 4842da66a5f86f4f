/*
 * Fires an event when the watched object's rotation crosses a threshold on x, in world or local
 * space. Without isRecursive it latches after the first firing; with it, it fires every frame the
 * condition holds.
 */
using UnityEngine;
using UnityEngine.Events;

public class HH_InvokerOnRotValue : MonoBehaviour
{
    [SerializeField] private GameObject obj;
    [SerializeField] private bool isLocalRotation;
    [SerializeField] private bool isToCheckRotX;
    [SerializeField] private bool isXExceedToInvoke;
    [SerializeField] private Vector3 benchmark;
    [SerializeField] private UnityEvent methods;   // methods to run
    [SerializeField] private bool isRecursive = false;  // does method run again once set to false
    private bool isInvoked = false;
    
    // Update is called once per frame
    void Update()
    {
        // Only the x check exists; with isToCheckRotX off, nothing fires.
        if (!isInvoked)
        {
            if (isToCheckRotX)
            {
                if (isXExceedToInvoke)
                {
                    if (isLocalRotation)
                    {
                        // rotation and localRotation are quaternions, so x is the quaternion
                        // component in -1..1 rather than an angle: about 0.38 for a 45 degree turn
                        // on X alone, which is sin of 22.5 degrees.
                        if (benchmark.x < obj.transform.localRotation.x)
                        {
                            InvokeMethods();
                            if (!isRecursive) isInvoked = true;
                        }
                    }
                    else if (benchmark.x < obj.transform.rotation.x)
                    {
                        InvokeMethods();
                        if (!isRecursive) isInvoked = true;
                    }
                }
                else
                {
                    if (isLocalRotation)
                    {
                        if (benchmark.x > obj.transform.localRotation.x)
                        {
                            InvokeMethods();
                            if (!isRecursive) isInvoked = true;
                        }

                    }
                    else if (benchmark.x > obj.transform.rotation.x)
                    {
                        InvokeMethods();
                        if (!isRecursive) isInvoked = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fires at once and does not touch the latch.
    /// </summary>
    public void InvokeMethods()
    {
        methods.Invoke();
    }
}
