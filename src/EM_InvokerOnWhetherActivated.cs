using UnityEngine;


// Invokes inherited method events only when the bound GameObject is active.
public class EM_InvokerOnWhetherActivated : HH_Invoker
{
    [SerializeField]
    private GameObject obj;

    // Call from UnityEvent inspector to test and fire
    public void InvokeIfActivated()
    {
        // activeSelf ignores parents, so this fires even under an inactive parent.
        if (null != obj && obj.activeSelf)
        {
            InvokeMethods();
        }
    }
}
