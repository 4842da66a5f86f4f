/*
 * Switches this object into a flying-back death. It disables timer and mover components, applies
 * an upward force, sets the Animator flag and plays a hit sound looked up by object name on each
 * enable.
 */
using UnityEngine;

public class TEMP_MiniAssassinManager : MonoBehaviour
{
    private AudioSource hitSound;

    private void OnEnable()
    {
        hitSound = GameObject.Find("Audio Source_Noise2").GetComponent<AudioSource>();
    }

    public void GetUpperCut()
    {
        GetComponent<HH_InvokerOnTime>().enabled = false;
        GetComponent<HH_InvokerOnTimeWithNoInherit>().enabled = false;
        GetComponent<Rigidbody>().AddForce(transform.up * 200f);
        GetComponent<LV_ObjMover>().enabled = false;
        GetComponent<Animator>().SetBool("isFlyingBackDeath", true);
        hitSound.Play();
    }

    public void DeactivateInvokerByDistance()
    {
        GetComponent<HH_InvokerByDistance>().enabled = false;
    }
}
