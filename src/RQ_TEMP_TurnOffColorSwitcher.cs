using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// When a collider tagged Player enters, starts this object's random colour cycling at a 0.02 s
/// interval and plays a random audio clip.
/// </summary>
public class RQ_TEMP_TurnOffColorSwitcher : HH_InvokerOnTrigger
{
    [SerializeField]
    private HH_AudioSourceManager audioSouerceMgr;

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            GetComponent<RQ_RandColorGOMaterialManager>().KeepChangingColorRandomly(0.02f);
            audioSouerceMgr.PlayRandomClip();
        }
    }
}
