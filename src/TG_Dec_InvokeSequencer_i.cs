/*
 * Runs a list of UnityEvents in a repeating timed loop until StopInvoke. Each entry fires once its
 * fTimeToWait seconds have passed since the previous one, and after the last entry the loop wraps
 * to the first. For example, waits of 1 and 2 fire entry 0 at about 1s, entry 1 at 3s and entry 0
 * again at 4s.
 */
using UnityEngine;
using UnityEngine.Events;

public class TG_Dec_InvokeSequencer_i : MonoBehaviour
{
    [System.Serializable] public struct InvokeInfo
    {
        public float fTimeToWait;
        public UnityEvent methods;
    }
    [SerializeField] private InvokeInfo[] invokeInfo;

    private bool[] arrbIsDoneInvoking;
    private bool bIsStarted;
    private float fElapsedTime;
    private uint nCurrentInvoke;

    [SerializeField]
    bool isToInvokeOnEnable;

    public void StartInvoke()               //Start Invoking methods from the invokeInfo array
    {
        // fElapsedTime is not cleared here, so time gathered before a StopInvoke counts toward the
        // first wait after a restart.
        arrbIsDoneInvoking = new bool[invokeInfo.Length];
        nCurrentInvoke = 0;
        bIsStarted = true;
    }

    private void OnEnable()
    {
        if(isToInvokeOnEnable)
        {
            StartInvoke();
        }
    }

    void Update()
    {
        if (bIsStarted)
        {
            // An empty invokeInfo throws here on the first started frame.
            if (fElapsedTime >= invokeInfo[nCurrentInvoke].fTimeToWait)
            {
                Debug.Log("Current Invoke sequence" + nCurrentInvoke);

                if (!arrbIsDoneInvoking[nCurrentInvoke])
                {
                    invokeInfo[nCurrentInvoke].methods.Invoke();
                    arrbIsDoneInvoking[nCurrentInvoke] = true;
                }
                fElapsedTime = 0f;
                nCurrentInvoke++;

                if (nCurrentInvoke >= invokeInfo.Length)
                {
                    nCurrentInvoke = 0;
                    for (int i = 0; i < arrbIsDoneInvoking.Length; ++i)
                        arrbIsDoneInvoking[i] = false;
                }
            }

            fElapsedTime += Time.deltaTime;
        }
    }

    public void StopInvoke()
    {
        bIsStarted = false;
    }
}
