using UnityEngine;
using UnityEngine.Events;

public class HH_InvokerByDistance : HH_Invoker
{
    [Header("if obj1 is null, it will be linked to this.transform.")]
    [SerializeField] private Transform obj1;  // object one to measure distance to
    [SerializeField] private Transform obj2;  // object two to measure distance to
    [SerializeField] private float interval = 0.015f;  // how frequent it measures the distance, it reflects performance issue
    [SerializeField] private float distanceToInvoke = 0.1f; // distance to invoke
    private float elapsedTime = 0f;
    [SerializeField] private bool isToRepeat;
    public InvokeCondition invokeCondition;
    public enum InvokeCondition { Less, More }
    /// <summary>
    /// obj1 falls back to this transform, but obj2 must be assigned.
    /// </summary>
    private void OnEnable()
    {
        elapsedTime = 0f;
        if (null == obj1)
            obj1 = transform;
    }

    // Update is called once per frame
    void Update()
    {
        elapsedTime += Time.deltaTime;
        // The distance is checked once per interval and not on every frame. With interval 0.015
        // that is at most about 66 checks a second.
        if (elapsedTime >= interval)
        {
            elapsedTime = 0f;
            if (invokeCondition == InvokeCondition.Less)
            {
                // Less is strict, so the methods fire only when the distance is under
                // distanceToInvoke. More also fires when the distance equals it.
                if (distanceToInvoke > Vector3.Distance(obj1.position, obj2.position))
                {
                    InvokeMethods();
                    // Clearing the flag only matters when isRecursive is set; otherwise the base
                    // class still blocks a second run.
                    if (isToRepeat)
                        SetIsInvoked(false);
                }
            }
            else if (InvokeCondition.More == invokeCondition)
            {
                if (distanceToInvoke <= Vector3.Distance(obj1.position, obj2.position))
                {
                    InvokeMethods();
                    
                    if (isToRepeat)
                        SetIsInvoked(false);
                }
            }
        }
    }
}
