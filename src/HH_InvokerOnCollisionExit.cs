/*
 * Runs the inherited event when a collider with the given tag stops touching this one.
 */
using UnityEngine;

public class HH_InvokerOnCollisionExit : HH_Invoker
{
    [SerializeField] protected string objTagColliding;
    void OnCollisionExit(Collision collision)
    {
        if (collision.transform.tag == objTagColliding)
        {
            InvokeMethods();
        }
    }

}
