/*
 * Pushes a Rigidbody along one world axis per call, taking the Rigidbody from this object when
 * none is assigned.
 */
using UnityEngine;

public class LV_AddForceManager : MonoBehaviour
{
    [SerializeField] private Rigidbody rb;

    void OnEnable()
    {
        if(null == rb)
        {
            rb = GetComponent<Rigidbody>();
        }
    }

    public void AddYForce(float force)
    {
        // Uses the default continuous force mode, so the speed gained depends on the body's mass
        // and the physics step.
        rb.AddForce(0, force, 0);
    }

    public void AddXForce(float force)
    {
        rb.AddForce(force, 0, 0);
    }

    public void AddZForce(float force)
    {
        rb.AddForce(0, 0, force);
    }
}
