/*
 * Fires the inherited event when a count raised by AddCount reaches countToInvoke, then resets the
 * count.
 */
using UnityEngine;

public class HH_InvokerByNumCount : HH_Invoker
{
    private int count = 0;
    [SerializeField] private int countToInvoke = 0;
    [SerializeField] private bool isToResetCountOnEnable = false;

    private void OnEnable()
    {
        if (isToResetCountOnEnable) count = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame; with the default countToInvoke of 0, this is true at once.
        if (countToInvoke <= count)
        {
            InvokeMethods();
            count = 0;
        }
    }

    public void AddCount(int toAdd)
    {
        count += toAdd;
    }
}
