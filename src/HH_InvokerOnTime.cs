using UnityEngine;

// <InvokerOnTime>
// want to delay for a while and invoke
// fill the variables through the editor
// attach this component onto the target

public class HH_InvokerOnTime : HH_Invoker
{
    [SerializeField] private float waitTime;
    private float elapsedTime = 0.0f;
    [SerializeField] private bool isIterator = false; // if true, it loops waiting

    void OnEnable()
    {
        // The timer restarts on each enable, and the flag is cleared so the wait can fire again.
        elapsedTime = 0.0f;
        SetIsInvoked(false);
    }

    // Update is called once per frame
    void Update()
    {
        elapsedTime += Time.deltaTime;
        // With isIterator off, the base class still allows only one run in the component's
        // lifetime unless isRecursive is set.
        if (elapsedTime >= waitTime && !GetIsInvoked())
        {
            InvokeMethods();
            if (isIterator)
            {
                // The leftover time is dropped on each loop, so the period is at least waitTime.
                elapsedTime = 0;
                SetIsInvoked(false);
            }
        }
    }
}
