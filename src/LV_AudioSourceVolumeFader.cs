/*
 * Moves the inherited source's volume by a fixed step each frame until it reaches 1 or 0,
 * depending on the step's sign; ChangeIsDoneFadeOut halts or restarts this.
 */
using UnityEngine;

public class LV_AudioSourceVolumeFader : LV_AudioSourceManager
{
    // Inspector
    private bool isDoneFadeOut = false;
    [SerializeField] float fadeValuePerFrame = default;
    
    // Lifecycle
    void Update()
    {
        if (!isDoneFadeOut)
        {
            audioSource.volume += fadeValuePerFrame;
            // A zero step meets neither bound, so the fade never stops.
            if ((fadeValuePerFrame > 0 && audioSource.volume >= 1) || (fadeValuePerFrame < 0 && audioSource.volume <= 0))
            {
                isDoneFadeOut = true;
            }
        }
    }
    
    // Public Methods
    public void ChangeIsDoneFadeOut(bool isDoneFadeOut)
    {
        this.isDoneFadeOut = isDoneFadeOut;
    }
}
