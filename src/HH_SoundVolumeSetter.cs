/*
 * Keeps the global listener volume and an optional slider in step with the saved SoundVolume
 * value, loading it on enable and saving it from the slider.
 */
using UnityEngine;
using UnityEngine.UI;

public class HH_SoundVolumeSetter : MonoBehaviour
{
    [SerializeField] private Slider slider;

    private void OnEnable()
    {
        // A first run, with nothing saved, starts at full volume.
        AudioListener.volume = PlayerPrefs.GetFloat("SoundVolume", 1f);

        if(null != slider)
        {
            slider.value = PlayerPrefs.GetFloat("SoundVolume", 1f);
        }
    }

    public void SetSoundVolumePrefs()
    {
        // Needs the slider assigned, unlike OnEnable, which skips a missing one.
        PlayerPrefs.SetFloat("SoundVolume", slider.value);
        AudioListener.volume = slider.value;
    }
}
