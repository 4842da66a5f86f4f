using UnityEngine;
using UnityEngine.UI;

public class HH_SoundVolumeSetter : MonoBehaviour
{
    [SerializeField] private Slider slider;

    private void OnEnable()
    {
        // GetFloat returns 0 when the key was never saved, so a first run starts muted.
        AudioListener.volume = PlayerPrefs.GetFloat("SoundVolume");

        if(null != slider)
        {
            slider.value = PlayerPrefs.GetFloat("SoundVolume");
        }
    }

    /// <summary>
    /// Meant as the slider's change callback; it saves and applies the value together.
    /// </summary>
    public void SetSoundVolumePrefs()
    {
        PlayerPrefs.SetFloat("SoundVolume", slider.value);
        AudioListener.volume = slider.value;
    }
}
