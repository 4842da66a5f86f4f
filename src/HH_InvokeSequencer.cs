/*
 * Runs a list of event groups in order, each a set number of frames after the previous one, and
 * loops until StopInvoke.
 */
using UnityEngine;
using UnityEngine.Events;

public class HH_InvokeSequencer : MonoBehaviour
{
    [SerializeField] InvokeInfo[] invokeInfo;
    [System.Serializable] public struct InvokeInfo
    {
        public uint nFramesToWait;  // how much Frames to wait till compute
        public UnityEvent methods;    // methods to run
    }
    
    private bool[] arrbIsDoneInvoking;
    private bool bIsStarted = false;
    uint nElapsedFrames = 0;
    uint nCurrentInvoke = 0;

    public void StartInvoke()
    {
        arrbIsDoneInvoking = new bool[invokeInfo.Length];
        nCurrentInvoke = 0;
        bIsStarted = true;
    }
    private void Update()
    {
        if (bIsStarted == true)
        {
            // The counter is reset when a step fires and incremented in the same frame, so
            // nFramesToWait 3 fires exactly three frames after the previous step; a first step
            // with 0 fires on the first Update after StartInvoke.
            if (nElapsedFrames >= invokeInfo[nCurrentInvoke].nFramesToWait)
            {
                if (arrbIsDoneInvoking[nCurrentInvoke] == false)
                {
                    invokeInfo[nCurrentInvoke].methods.Invoke();
                    arrbIsDoneInvoking[nCurrentInvoke] = true;
                }

                nElapsedFrames = 0;
                nCurrentInvoke++;
                // invokeInfo needs at least one entry, as Update indexes it directly.
                if (invokeInfo.Length <= nCurrentInvoke)
                {
                    nCurrentInvoke = 0;
                    for (int i = 0; i < arrbIsDoneInvoking.Length; i++)
                    {
                        arrbIsDoneInvoking[i] = false;
                    }
                }
                
            }

            nElapsedFrames++;
        }
    }

    public void StopInvoke()
    {
        bIsStarted = false;
    }
}
