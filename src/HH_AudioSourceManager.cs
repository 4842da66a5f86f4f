using UnityEngine;
using UnityEngine.UI;

// Plays a randomly selected clip, immediately or delayed, and adjusts clip and volume.
// Base class for the pitch variant
public class HH_AudioSourceManager : MonoBehaviour
{
    [SerializeField]
    protected AudioSource audioSource;
    [SerializeField]
    private AudioClip[] audioClips;
    private int numRandom;

    // Pick random clip, reassigns it to the shared AudioSource, and fires immediately
    public void PlayRandomClip()
    {
        // Integer Range excludes the max, so every clip can be picked; an empty array throws.
        numRandom = Random.Range(0, audioClips.Length);
        // One shared source: a new clip cuts off whatever was still playing.
        audioSource.clip = audioClips[numRandom];
        audioSource.Play();
    }

    public void ChangeClip(AudioClip audioClip)
    {
        audioSource.clip = audioClip;
    }

    // Same idea but via PlayDelayed; useful for staggering sound effects on layered moments
    public void PlayRandomClip(float delay)
    {
        numRandom = Random.Range(0, audioClips.Length);
        audioSource.clip = audioClips[numRandom];
        // delay is in seconds.
        audioSource.PlayDelayed(delay);
    }

    public void AddAudioVolume(float volToAdd)
    {
        // AudioSource clamps volume to 0..1, so repeated adds stop at the limits.
        audioSource.volume += volToAdd;
    }
}
