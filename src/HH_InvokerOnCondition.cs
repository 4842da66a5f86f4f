using System.Numerics;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Fires methods when each entry of conditionsToInvoke equals the Condition with the same index.
/// </summary>
public class HH_InvokerOnCondition : HH_BoolContainer
{
    [SerializeField] private bool[] conditionsToInvoke;  // bool conditions to be ture at the same time to invoke
    [SerializeField] private UnityEvent methods;   // methods to run
    uint numConditionsSatisfied;
    bool isInvoked = false;
    [SerializeField] private bool isRecursive = false; // does method run again
    [SerializeField] private bool isToResetOnEveryFrame = false; // does bools reset to the initial condition on every frame
    [SerializeField] private bool isToResetOnEverySecond = false;
    private bool[] initialConditions;
    private float elapsedTimeForReset;
    
    
    // Use this for initialization
    void Awake()
    {
        // Takes a snapshot of the starting values so that the resets below can restore them.
        initialConditions = new bool[Conditions.Length];
        for (int i = 0; i < Conditions.Length; i++)
        {
            initialConditions[i] = Conditions[i].isTrue;
        }
    }

    private void OnEnable()
    {
        numConditionsSatisfied = 0;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        // Conditions must have at least as many entries as conditionsToInvoke.
        for (int i = 0; i < conditionsToInvoke.Length; i++)
        {
            if (conditionsToInvoke[i] == Conditions[i].isTrue)
            {
                numConditionsSatisfied++;
            }
        }

        // An empty conditionsToInvoke satisfies this on every frame.
        if (conditionsToInvoke.Length <= numConditionsSatisfied) // when satisfied, invoke
        {
            if (!isInvoked)
            {
                methods.Invoke();
                isInvoked = true;
            }

            if (isRecursive)
                isInvoked = false;
        }

        // The count is rebuilt on each frame instead of being kept across frames.
        numConditionsSatisfied = 0;
        
        // reseting
        if (isToResetOnEverySecond)
            elapsedTimeForReset += Time.deltaTime;
        // With isToResetOnEverySecond, conditions go back to their snapshot roughly once per
        // second. Setters must run within that window for the conditions to match together.
        if (isToResetOnEveryFrame || elapsedTimeForReset > 1f) // reseting
        {
            elapsedTimeForReset = 0;
            for (int i = 0; i < Conditions.Length; i++)
            {
                Conditions[i].isTrue = initialConditions[i];
            }
        }
        
        
    }

    /// <summary>
    /// Invokes directly, without checking the conditions or the isInvoked flag.
    /// </summary>
    public void InvokeMethods()
    {
        methods.Invoke();
        isInvoked = true;
        if (isRecursive) isInvoked = false;
    }
}
