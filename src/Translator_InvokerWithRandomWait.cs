using System.Collections;
using UnityEngine;
using UnityEngine.Events;

public class Translator_InvokerWithRandomWait : MonoBehaviour
{
    [SerializeField]
    float minWaitTime;
    [SerializeField]
    float maxWaitTime;
    float waitTime;
    [SerializeField]
    UnityEvent methods;

    [SerializeField]
    uint howManyTimesToInvoke;
    uint invoked;

    private void OnEnable()
    {
        SetRandTime();
    }

    public void StartRandomInvoking()
    {
        StartCoroutine("StartInvokingCo");
    }

    /// <summary>
    /// Each pass waits a random time between minWaitTime and maxWaitTime, invokes, then starts a
    /// new coroutine, howManyTimesToInvoke times in all. The count then resets for the next start.
    /// </summary>
    IEnumerator StartInvokingCo()
    {
        if(invoked < howManyTimesToInvoke)
        {
            invoked++;
            yield return new WaitForSeconds(ReturnRandTime());
            methods.Invoke();
            StartRandomInvoking();
        }
        else
        {
            ResetInvokeCount();
            StopCoroutine(StartInvokingCo());
        }

    }

    public void ResetInvokeCount()
    {
        invoked = 0;
    }

    void SetRandTime()
    {
        waitTime = Random.Range(minWaitTime, maxWaitTime);
    }

    float ReturnRandTime()
    {
        return waitTime = Random.Range(minWaitTime, maxWaitTime);
    }

    public void ChangeMinWaitTime(float newTime)
    {
        minWaitTime = newTime;
    }

    public void ChangeMaxWaitTime(float newTime)
    {
        maxWaitTime = newTime;
    }

}
