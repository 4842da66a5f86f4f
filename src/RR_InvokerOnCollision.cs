/*
 * Fires the inherited events when a collision partner's tag is in the list, and clears the invoked
 * state on each enable.
 */
using UnityEngine;
using UnityEngine.Events;

public class RR_InvokerOnCollision : HH_Invoker
{
    [SerializeField]
    protected string[] objTagsColliding;
    private GameObject collidingObj;

    private void OnEnable()
    {
        SetIsInvoked(false);
    }

    private void OnCollisionEnter(Collision collision)
    {
        collidingObj = collision.gameObject;
        for(int i = 0; i < objTagsColliding.Length; i++)
        {
            // There is no break, so a tag listed twice fires twice.
            if(collision.transform.tag == objTagsColliding[i])
            {
                InvokeMethods();
            }
        }
    }
}
