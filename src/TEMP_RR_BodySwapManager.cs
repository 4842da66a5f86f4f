/*
 * Hands control from the triggered physical body to newPlayableCharacter behind a black screen.
 * BodySwap disables the old body and its input, moves the body's parent to a relocation point,
 * makes it dizzy and aims the camera at the new character. Three seconds later the coroutine
 * enables the new input, hides the screen, calls StopPitchSliding on the music and restores the
 * minimap.
 */
using Cinemachine;
using System.Collections;
using UnityEngine;
using UnityEngine.InputSystem;

public class TEMP_RR_BodySwapManager : RR_InvokerOnChildActivation
{
    [SerializeField]
    private GameObject blackImage, minimapCanvas, newPlayableCharacter;
    [SerializeField]
    private CinemachineVirtualCamera followingCam;
    [SerializeField] private AudioSource bgmPlayer;
    [SerializeField] private Transform minimapSphere;
    public void BodySwap()
    {
        Transform physicalBodyTransform = GetTriggeredChild();
        GameObject physicalBody = physicalBodyTransform.gameObject;
        physicalBody.SetActive(false);
        physicalBody.GetComponentInParent<PlayerInput>().enabled = false;

        // Turning it off before on makes its components receive OnEnable again, even if it was
        // already showing.
        blackImage.SetActive(false);
        blackImage.SetActive(true);

        Transform playerForSwapGO = physicalBodyTransform.parent;
        // Find searches only direct children with exactly this name; if none exists, reading
        // position throws.
        playerForSwapGO.position = transform.Find("OldBodyRelocationPosition").position;
        
        HH_AnimatorManager animatorManager = playerForSwapGO.GetComponent<HH_AnimatorManager>();
        animatorManager.SetOnlyThisBoolTrue("isDizzy");

        newPlayableCharacter.SetActive(true);
        followingCam.Follow = newPlayableCharacter.transform;
        followingCam.transform.parent = null;
        minimapCanvas.SetActive(false);

        StartCoroutine(WaitAndStartNewCharacter());
    }

    IEnumerator WaitAndStartNewCharacter()
    {
        yield return new WaitForSeconds(3f);
        newPlayableCharacter.GetComponent<PlayerInput>().enabled = true;
        blackImage.SetActive(false);
        bgmPlayer.GetComponent<HH_AudioSourcePitchManager>().StopPitchSliding(1f);
        minimapCanvas.SetActive(true);
        minimapSphere.parent = newPlayableCharacter.transform;
    }

}
