/*
 * Fires the event on every frame, after all Update calls.
 */
using UnityEngine;
using UnityEngine.Events;

public class HH_InvokerOnLateUpdate : MonoBehaviour
{
    [SerializeField] private UnityEvent methods;

    void LateUpdate()
    {
        methods.Invoke();
    }
}
