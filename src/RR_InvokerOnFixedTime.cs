using UnityEngine;

/// <summary>
/// Fires after waitTime in real time, either once per enable or repeatedly.
/// </summary>
public class RR_InvokerOnFixedTime : HH_Invoker
{
    [SerializeField]
    private float waitTime;
    private float elapsedTime;
    [SerializeField]
    private bool isIterator;


    private void OnEnable()
    {
        elapsedTime = 0f;
        SetIsInvoked(false);
    }

    void FixedUpdate()
    {
        // Unscaled, so a slower time scale does not slow the timer; at 0 no fixed step runs.
        elapsedTime += Time.fixedUnscaledDeltaTime;
        if(elapsedTime >= waitTime && !GetIsInvoked())
        {
            InvokeMethods();
            if(isIterator)
            {
                elapsedTime = 0f;
                SetIsInvoked(false);
            }
        }
    }
}
