/*
 * Turns one transform to face another when called, either fully or only around its vertical axis,
 * and lets the target be swapped at runtime.
 */
using UnityEngine;

public class HH_LookatManager : MonoBehaviour
{
    [SerializeField]
    Transform obj;

    [SerializeField]
    Transform target;

    [SerializeField]
    bool isYAxisOnly;

    Vector3 posToLook;
    public void LookAtTarget()
    { 
        if(isYAxisOnly)
        {
            // Using the object's own height puts the look point level with it, so the object does
            // not tilt up or down.
            posToLook = new Vector3(target.position.x, obj.position.y, target.position.z);
            obj.LookAt(posToLook);
        }
        else
        {
            obj.LookAt(target);
        }
    }
   
    public void ChangeTarget(Transform newTarget) 
    {
        target = newTarget;
    }
}
