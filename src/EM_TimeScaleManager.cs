using System.Collections;
using UnityEngine;

// Provides coroutine-driven temporary time freeze and a simple time-scale setter; used by UnityEvents for scripted moments.
public class EM_TimeScaleManager : MonoBehaviour
{
    // Freeze game time for `interval` seconds, then restore Time.timeScale = 1; fires from UnityEvent
    public void PauseAndContinue(float interval)
    {
        StartCoroutine(PauseAndContinueCo(interval));
    }

    private IEnumerator PauseAndContinueCo(float interval)
    {
        Time.timeScale = 0.0f;
        // A realtime wait is needed because a scaled wait would never finish at timeScale 0.
        yield return new WaitForSecondsRealtime(interval);
        // Always restores 1, not the scale that was active before the pause.
        Time.timeScale = 1.0f;
    }

    // Set arbitrary time scale; callable from other scripts or UnityEvents
    public void ChangeTimeScale(float newTimeScale)
    {
        Time.timeScale = newTimeScale;
    }
}
