/*
 * Runs an event list after a random wait between minWaitTime and maxWaitTime, either once or
 * repeatedly with a new random wait each time.
 */
using UnityEngine;
using UnityEngine.Events;

public class LV_InvokerWithRandomWait : MonoBehaviour
{
    [SerializeField] private float minWaitTime;
    [SerializeField] private float maxWaitTime;
    private float elapsedTime;
    private bool isDoneInvoking;
    [SerializeField] private bool isInvokeRecursive;
    private float waitTime;
    [SerializeField] private UnityEvent methods;

    void OnEnable()
    {
        elapsedTime = 0f;

        SetRandTime();
    }

    // Update is called once per frame
    void Update()
    {
        if(!isDoneInvoking)
        {
            elapsedTime += Time.deltaTime;

            if(elapsedTime >= waitTime)
            {
                // The next wait is drawn before invoking, so with min 1 and max 3, each repeat
                // waits its own value in that range.
                SetRandTime();
                methods.Invoke();
                isDoneInvoking = true;
                elapsedTime = 0f;
            }

            // Clearing the flag every frame keeps a repeating invoker live. Without it,
            // isDoneInvoking stays set, even across re-enables, so the event fires only once.
            if(isInvokeRecursive)
            {
                isDoneInvoking = false;
            }
        }
    }

    private void SetRandTime()
    {
        waitTime = Random.Range(minWaitTime, maxWaitTime);
    }
}
