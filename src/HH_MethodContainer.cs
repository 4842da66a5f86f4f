/*
 * Invokes a list of UnityEvents in array order at most once per enable, unless isRecursive is set,
 * in which case every call runs them.
 */
using UnityEngine;
using UnityEngine.Events;

public class HH_MethodContainer : MonoBehaviour
{
    [SerializeField]
    UnityEvent[] arrMethods;

    bool isInvoked;

    //"isRecursive" can bypass "isInvoked" variable.
    [SerializeField]
    bool isRecursive;

    /// <summary>
    /// Re-enabling the component allows one more run.
    /// </summary>
    void OnEnable()
    {
        SetIsInvoked(false);
    }

    public void InvokeAllMethods()
    {
        if (false == isInvoked)
        {
            for(int i = 0; i < arrMethods.Length; i++)
            {
                arrMethods[i].Invoke();
            }
            if (false == isRecursive)
            {
                SetIsInvoked(true);
            }
        }
    }

    /// <summary>
    /// Passing true also blocks a recursive container, because InvokeAllMethods checks this flag
    /// before anything else.
    /// </summary>
    public void SetIsInvoked(bool isInvoked)
    {
        this.isInvoked = isInvoked;
    }
}
