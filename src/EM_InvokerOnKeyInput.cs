using UnityEngine;

// For every key in `invokerKeys`, if pressed this frame, call all inherited method events.
public class EM_InvokerOnKeyInput : HH_Invoker
{
    [SerializeField]
    private KeyCode[] invokerKeys;

    void Update()
    {
        foreach (KeyCode key in invokerKeys)
        {
            // Each listed key pressed this frame fires separately, so two keys together invoke
            // twice.
            if (Input.GetKeyDown(key))
            {
                InvokeMethods();
            }
        }
    }
}
