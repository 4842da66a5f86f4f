using UnityEngine;
using UnityEngine.UI;

// Inherit HH_AudioSourceManager; add a per-frame pitch slide
public class HH_AudioSourcePitchManager : HH_AudioSourceManager
{
    private bool isStarted;
    private float changeValue;

    public void SlidePitch(float changeValue)
    {
        // Calling again replaces the step; sliding goes on until a StopPitchSliding overload runs.
        this.isStarted = true;
        this.changeValue = changeValue;
    }

    // Update because of pitch slide
    void Update()
    {
        if (isStarted == true)
        {
            // The step is per frame, not per second: 0.01 at 60 fps adds 0.6 per second, so speed
            // depends on frame rate.
            audioSource.pitch = audioSource.pitch + changeValue;
        }
    }

    public void StopPitchSliding()
    {
        this.isStarted = false;
    }

    // Stops sliding and snaps to a specific number
    public void StopPitchSliding(float newPitch)
    {
        this.isStarted = false;
        audioSource.pitch = newPitch;
    }
}
