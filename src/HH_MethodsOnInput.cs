/*
 * Maps four direction inputs to their own UnityEvents. When isToDisableInputAfterward is set,
 * input is turned off right after the event, which makes the choice one-shot. Each handler invokes
 * its event first and disables input second, so listeners still run on the press that triggered
 * them.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;

[RequireComponent(typeof(PlayerInput))]
public class HH_MethodsOnInput : MonoBehaviour
{
    [SerializeField]
    UnityEvent methodsOnUpPushed;
    [SerializeField]
    UnityEvent methodsOnDownPushed;
    [SerializeField]
    UnityEvent methodsOnRightPushed;
    [SerializeField]
    UnityEvent methodsOnLeftPushed;

    [SerializeField]
    bool isToDisableInputAfterward;

    public void OnUpButton()
    {
        methodsOnUpPushed.Invoke();
        if (true == isToDisableInputAfterward)
        {
            DisableInputs();
        }
    }

    public void OnDownButton()
    {
        methodsOnDownPushed.Invoke();
        if (true == isToDisableInputAfterward)
        {
            DisableInputs();
        }
    }

    public void OnRightButton()
    {
        methodsOnRightPushed.Invoke();
        if (true == isToDisableInputAfterward)
        {
            DisableInputs();
        }
    }

    public void OnLeftButton()
    {
        methodsOnLeftPushed.Invoke();
        if (true == isToDisableInputAfterward)
        {
            DisableInputs();
        }
    }

    void DisableInput()
    {
        GetComponent<PlayerInput>().enabled = false;
    }

    void DisableInputs()
    {
        // Disables every PlayerInput under this object's parent, including this one and its
        // siblings; a parentless object throws a NullReferenceException here.
        PlayerInput[] playerInputs = transform.parent.GetComponentsInChildren<PlayerInput>();
        foreach(PlayerInput playerInput in playerInputs)
        {
            playerInput.enabled = false;
        }
    }
}
