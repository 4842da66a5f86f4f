/*
 * Fires an event on every frame that the watched object's Y position is below yCompared. Only the
 * case with both isToCheckYPos and isYLessThanTheCompared set does anything; other flag settings
 * fire nothing.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Serialization;

public class HH_InvokerByPositionCheck : MonoBehaviour
{
    [SerializeField] private Transform obj;
    [SerializeField] private UnityEvent methods;
    [SerializeField] private bool isToCheckYPos = false;
    [SerializeField] private float yCompared = 0;
    [SerializeField] private bool isYLessThanTheCompared = false;
    
    // Update is called once per frame
    void Update()
    {
        if (isToCheckYPos)
        {
            if (isYLessThanTheCompared)
            {
                if (yCompared > obj.position.y)
                {
                    methods.Invoke();
                }
                
            }
        }
    }
}
