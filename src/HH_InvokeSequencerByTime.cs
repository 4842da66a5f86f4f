/*
 * Fires a list of event groups in order, each after a delay in seconds since the previous one.
 * After the last group it either loops or stops, as isIterator chooses, and it can start itself
 * whenever the object is enabled.
 */
using UnityEngine;
using UnityEngine.Events;

public class HH_InvokeSequencerByTime : MonoBehaviour
{
    [SerializeField] InvokeInfo[] invokeInfo;
    [System.Serializable]
    public struct InvokeInfo
    {
        public float timeToWait;  // how much time to wait till compute
        public UnityEvent methods;    // methods to run
    }

    private bool[] arrbIsDoneInvoking;
    private bool bIsStarted = false;
    private float elapsedTime = 0;
    private uint currentInvoke = 0;
    [SerializeField] private bool isIterator = false;
    [SerializeField] private bool isToInvokeOnEnable = false;

    public void StartInvoke()
    {
        arrbIsDoneInvoking = new bool[invokeInfo.Length];
        currentInvoke = 0;
        bIsStarted = true;
    }

    /// <summary>
    /// StartInvoke runs before the timer is cleared, so a re-enabled sequence restarts from the
    /// first step with a zero timer.
    /// </summary>
    private void OnEnable()
    {
        if (isToInvokeOnEnable)
            StartInvoke();

        elapsedTime = 0f;
    }

    private void Update()
    {
        if (bIsStarted == true)
        {
            // The timer is cleared on firing and then gains this frame's delta, so at a steady
            // 0.02 seconds per frame a timeToWait of 1.0 fires about 50 frames after the previous
            // step.
            if (elapsedTime >= invokeInfo[currentInvoke].timeToWait)
            {
                if (arrbIsDoneInvoking[currentInvoke] == false)
                {
                    invokeInfo[currentInvoke].methods.Invoke();
                    arrbIsDoneInvoking[currentInvoke] = true;
                }

                elapsedTime = 0;
                currentInvoke++;
                if (invokeInfo.Length <= currentInvoke)
                {
                    currentInvoke = 0;
                    for (int i = 0; i < arrbIsDoneInvoking.Length; i++)
                    {
                        arrbIsDoneInvoking[i] = false;
                    }

                    if (isIterator)
                        bIsStarted = true;
                    else
                        bIsStarted = false;
                }

            }

            elapsedTime += Time.deltaTime;
        }
    }

    public void StopInvoke()
    {
        bIsStarted = false;
    }
}
