using UnityEngine;
using UnityEngine.Events;

// <InvokerOnTime>
// want to delay for a while and invoke
// fill the variables through the editor
// attach this component onto the target

public class HH_InvokerOnTimeWithNoInherit : MonoBehaviour
{
    /// <summary>
    /// Standalone timer. It keeps no lifetime flag, so re-enabling it always arms it again.
    /// </summary>
    [SerializeField] private UnityEvent methods;   // methods to run
    private bool isInvoked = false;
    [SerializeField] private bool isRecursive = false;  
    
    [SerializeField] private float waitTime;
    private float elapsedTime = 0.0f;
    [SerializeField] private bool isIterator = false; // if true, it loops waiting

    void OnEnable()
    {
        elapsedTime = 0.0f;
        SetIsInvoked(false);
    }

    // Update is called once per frame
    void Update()
    {
        elapsedTime += Time.deltaTime;
        // Once fired without isIterator, it stays idle until the next OnEnable.
        if (elapsedTime >= waitTime && !GetIsInvoked())
        {
            InvokeMethods();
            if (isIterator)
            {
                elapsedTime = 0;
                SetIsInvoked(false);
            }
        }
    }
    
    public void InvokeMethods()
    {
        if (isRecursive)
            SetIsInvoked(false);

        // The flag is set before the methods run, so a call made from inside methods does not run
        // them a second time.
        if (!isInvoked)
        {
            SetIsInvoked(true);
            methods.Invoke();
        }
    }

    protected void SetIsInvoked(bool isInvoked)
    {
        this.isInvoked = isInvoked;
    }

    protected bool GetIsInvoked()
    {
        return isInvoked;
    }
}
