/*
 * Fires a list of UnityEvents in turn, one entry per InvokeNextMethods call, wrapping back to the
 * first entry after the last.
 */
using UnityEngine;
using UnityEngine.Events;

public class RQ_InvokeSwitcher : MonoBehaviour
{
    [SerializeField]
    protected InvokeInfo[] invokeInfos;
    private int indexToInvoke = 0;

    [System.Serializable]
    public struct InvokeInfo
    {
        public bool isInvoked;
        public UnityEvent methods;
    }

    public void InvokeNextMethods()
    {
        invokeInfos[indexToInvoke].isInvoked = true;
        invokeInfos[indexToInvoke].methods.Invoke();
        // With three entries, successive calls fire 0, 1, 2, 0, and so on.
        indexToInvoke++;

        if(indexToInvoke >= invokeInfos.Length)
        {
            indexToInvoke = 0;
        }
    }
}
