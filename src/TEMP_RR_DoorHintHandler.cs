/*
 * Shows or hides a door hint object and pauses the background music for a given number of seconds.
 */
using System.Collections;
using UnityEngine;

public class TEMP_RR_DoorHintHandler : MonoBehaviour
{
    GameObject hintText;

    private void Awake()
    {
        // GameObject.Find returns only active objects, so the hint must be active when Awake runs.
        hintText = GameObject.Find("Text_Hint_OpenTheDoor (LOC)");
    }

    public void ToggleHint(bool isActivating)
    {
        hintText.SetActive(isActivating); 
    }

    public void PauseAndPlayBgm(float delayTime)
    {
        StartCoroutine(PauseAndPlayBgmCo(delayTime));
    }

    IEnumerator PauseAndPlayBgmCo(float delayTime)
    {
        AudioSource bgm = GameObject.Find("AudioSource_Bgm").GetComponent<AudioSource>();
        bgm.Pause();
        yield return new WaitForSeconds(delayTime);
        bgm.UnPause();
    }
}
