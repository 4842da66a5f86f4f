/*
 * Fires a sequence of UnityEvents, each once a count fed through AddCount reaches its threshold.
 * StartInvoke must run first, directly or through the enable option, because it allocates the done
 * flags and arms Update. Update checks only the current entry, resets the count after it fires and
 * moves on. After the last entry it clears the flags and either starts over or stops.
 */
using UnityEngine;
using UnityEngine.Events;

public class RR_ArrInvokerByNumCount : MonoBehaviour
{
    [SerializeField]
    private InvokeInfo[] invokeInfo;
    private bool[] arrbIsDoneInvoking;
    [SerializeField]
    private bool isToInvokeOnEnable;
    [SerializeField]
    private bool isRepeatative;
    private bool isStarted = false;
    private uint currentCount = 0;
    private uint currentInvoke = 0;

    [System.Serializable]
    public struct InvokeInfo
    {
        // 何件目かを記すフィールド
        public uint countForInvoking;
        // 命令内容を保持するフィールド
        public UnityEvent methods;
    }

    public void StartInvoke()
    {
        arrbIsDoneInvoking = new bool[invokeInfo.Length];
        currentInvoke = 0;
        currentCount = 0;
        isStarted = true;
    }

    public void StopInvoke()
    {
        isStarted = false;
    }

    private void OnEnable()
    {
        if(isToInvokeOnEnable)
        {
            StartInvoke();
        }
    }

    private void Update()
    {
        if(isStarted)
        {
            if(currentCount >= invokeInfo[currentInvoke].countForInvoking)
            {
                if(!arrbIsDoneInvoking[currentInvoke])
                {
                    invokeInfo[currentInvoke].methods.Invoke();
                    arrbIsDoneInvoking[currentInvoke] = true;
                }
                // Surplus count is dropped: with thresholds 3 and 2, AddCount(5) fires the first
                // entry and the second still needs 2 more. A threshold of 0 fires on the next
                // frame with no count at all.
                currentCount = 0;
                currentInvoke++;

                if(invokeInfo.Length <= currentInvoke)
                {
                    currentInvoke = 0;
                    for(int i = 0; i < arrbIsDoneInvoking.Length; i++)
                    {
                        arrbIsDoneInvoking[i] = false;
                    }
                    if(!isRepeatative)
                    {
                        StopInvoke();
                    }
                }
            }
        }
    }

    public void AddCount(int countToAdd)
    {
       currentCount += (uint)countToAdd;
    }
}
