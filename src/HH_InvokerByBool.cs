/*
 * Fires per-index events by the bool Conditions inherited from HH_BoolContainer; methodsIfTrue and
 * methodsIfFalse share the Conditions index, so they need at least as many entries.
 */
using UnityEngine;
using UnityEngine.Events;

public class HH_InvokerByBool : HH_BoolContainer
{

    [SerializeField] UnityEvent[] methodsIfTrue;       // methods to run
    [SerializeField] UnityEvent[] methodsIfFalse;       // methods to run
    
    public void InvokeIfTrue(int itemNum)
    {
        if (Conditions[itemNum].isTrue)
            methodsIfTrue[itemNum].Invoke();
    }
    
    public void InvokeIfFalse(int itemNum)
    {
        if (!Conditions[itemNum].isTrue)
            methodsIfFalse[itemNum].Invoke();
    }

    /// <summary>
    /// Fires all of one array only when every condition equals the given value; with no conditions,
    /// the loops run zero times.
    /// </summary>
    public void InvokeIfAllBoolSame(bool isTrue)
    {
        bool isHappen = true;
        for (int i = 0; i < Conditions.Length; i++)
        {
            if (Conditions[i].isTrue != isTrue)
                isHappen = false;
            
        }

        if (isHappen)
        {
            if (isTrue)
                for (int i = 0; i < Conditions.Length; i++) 
                    methodsIfTrue[i].Invoke();
            else
                for (int i = 0; i < Conditions.Length; i++) 
                    methodsIfFalse[i].Invoke();
        }
    }
    
}
