/*
 * Tracks seven tutorial tasks, each tied to one input handler and to one entry of texts by a fixed
 * index. The first call of a handler strikes through its text, marks the task done and plays the
 * completion sound. If enabled, it also hides the text after a delay; later calls do nothing. The
 * done flags live only in isQuestComplete, which OnEnable rebuilds, so the handlers depend on
 * OnEnable having run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;

public class HH_TutorialQuestManager : MonoBehaviour
{
    [SerializeField] private bool isTutorialStage;
    [SerializeField] private HH_StrikeThroughTextManager[] texts;

    /// <summary>
    /// One flag per entry of texts; the handlers index 0 to 6, so texts needs at least seven
    /// entries.
    /// </summary>
    private bool[] isQuestComplete;
    [SerializeField] private bool isToDeactivateAfterComplete;
    [SerializeField] private float deactivationWaitTime = 3f;

    [SerializeField] private AudioSource completeSound;


    private void OnEnable()
    {
        // A fresh all-false array, so disabling and re-enabling the object makes every task
        // completable again.
        isQuestComplete = new bool[texts.Length];
    }

    /// <summary>
    /// Named in the Input System's On-plus-action-name form. The input value itself is ignored, so
    /// any Move message completes task 0.
    /// </summary>
    public void OnMove(InputValue value)
    {
        if(!isQuestComplete[0])
        {
            texts[0].ApplyStrikethroughEffect();
            isQuestComplete[0] = true;

            if(isToDeactivateAfterComplete)
            {
                // The coroutine runs on this component, so deactivating this object before the
                // wait ends stops it, and the text stays shown.
                StartCoroutine(DeactivateAfterComplete(texts[0].gameObject));
            }

            completeSound.Play();
        }
    }

    public void OnLook(InputValue value)
    {
        if (!isQuestComplete[1])
        {
            texts[1].ApplyStrikethroughEffect();
            isQuestComplete[1] = true;

            if (isToDeactivateAfterComplete)
            {
                StartCoroutine(DeactivateAfterComplete(texts[1].gameObject));
            }

            completeSound.Play();
        }
    }

    public void OnSprint(InputValue value)
    {
        if (!isQuestComplete[2])
        {
            texts[2].ApplyStrikethroughEffect();
            isQuestComplete[2] = true;

            if (isToDeactivateAfterComplete)
            {
                StartCoroutine(DeactivateAfterComplete(texts[2].gameObject));
            }

            completeSound.Play();
        }
    }

    public void OnSkill1()
    {
        if (!isQuestComplete[3])
        {
            texts[3].ApplyStrikethroughEffect();
            isQuestComplete[3] = true;

            if (isToDeactivateAfterComplete)
            {
                StartCoroutine(DeactivateAfterComplete(texts[3].gameObject));
            }

            completeSound.Play();
        }
    }

    public void OnSkill2()
    {
        if (!isQuestComplete[4])
        {
            texts[4].ApplyStrikethroughEffect();
            isQuestComplete[4] = true;

            if (isToDeactivateAfterComplete)
            {
                StartCoroutine(DeactivateAfterComplete(texts[4].gameObject));
            }

            completeSound.Play();
        }
    }

    public void OnPunch()
    {
        if (!isQuestComplete[5])
        {
            texts[5].ApplyStrikethroughEffect();
            isQuestComplete[5] = true;

            if (isToDeactivateAfterComplete)
            {
                StartCoroutine(DeactivateAfterComplete(texts[5].gameObject));
            }

            completeSound.Play();
        }
    }

    public void OnJump()
    {
        if (!isQuestComplete[6])
        {
            texts[6].ApplyStrikethroughEffect();
            isQuestComplete[6] = true;

            if (isToDeactivateAfterComplete)
            {
                StartCoroutine(DeactivateAfterComplete(texts[6].gameObject));
            }

            completeSound.Play();
        }
    }

    private IEnumerator DeactivateAfterComplete(GameObject go)
    {
        // With the default 3 seconds, the struck text stays visible for three seconds before its
        // object is turned off.
        yield return new WaitForSeconds(deactivationWaitTime);
        go.SetActive(false);
    }
}
