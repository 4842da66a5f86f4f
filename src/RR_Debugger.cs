using UnityEngine;

/// <summary>
/// Fires the events while T, Backspace, Tab and PageUp are all held together, repeating every frame
/// they stay held.
/// </summary>
public class RR_Debugger : HH_Invoker
{
    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(KeyCode.T) && Input.GetKey(KeyCode.Backspace) && Input.GetKey(KeyCode.Tab) && Input.GetKey(KeyCode.PageUp))
        {
            InvokeMethods();
        }

    }
}
