/*
 * Enables every EM_InvokerOnInput under the next-button parent, plays a sound, then deactivates
 * its own object. GetComponentsInChildren without includeInactive skips buttons on inactive
 * objects.
 */
using UnityEngine;

public class TEMP_NextBtnActivator : MonoBehaviour
{
    [SerializeField]
    private GameObject nextBtns;

    [SerializeField]
    private AudioSource audioSrcBbop;

    public void ActivateNextBtn()
    {
        EM_InvokerOnInput[] buttons = nextBtns.GetComponentsInChildren<EM_InvokerOnInput>();

        foreach(EM_InvokerOnInput button in buttons)
        {
            button.enabled = true;
        }

        audioSrcBbop.Play();
        this.gameObject.SetActive(false);
    }
}
