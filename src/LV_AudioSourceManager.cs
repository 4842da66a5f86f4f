/*
 * Supplies subclasses an AudioSource, taken from the same GameObject on enable when the Inspector
 * leaves it empty.
 */
using UnityEngine;

public class LV_AudioSourceManager : MonoBehaviour
{
    // Inspector
    [SerializeField] protected AudioSource audioSource = default;

    // Lifecycle
    void OnEnable()
    {
        if (null == this.audioSource)
        {
            this.audioSource = this.GetComponent<AudioSource>();
        }
    }

}
