using UnityEngine;

// Sets Unity's target frame rate on enable and re-applies it when a UnityEvent calls ChangeTargetFrameRate.
public class FrameRateSetter : MonoBehaviour
{
    [SerializeField]
    private int frameRate = 60;

    // Apply the inspector frame rate
    void OnEnable()
    {
        ChangeTargetFrameRate(frameRate);
    }

    // Expose the write for any caller (scene, UnityEvent, other script)
    public void ChangeTargetFrameRate(int frameRate)
    {
        // Ignored while vSync is on; -1 restores the platform default.
        Application.targetFrameRate = frameRate;
    }
}
