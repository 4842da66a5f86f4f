/*
 * Turns the character's Armature child to one of four fixed headings from the Vertical and
 * Horizontal axes. Input is read in Update and the rotation is applied in LateUpdate, after
 * animation has posed the frame.
 */
using UnityEngine;

public class RR_VroidCharacterController : MonoBehaviour
{
    [SerializeField]
    private float movSpeed = 5f;
    [SerializeField]
    private float rotSpeed = 120f;
    [SerializeField]
    private Transform LookAtTargetLeft;
    [SerializeField]
    private Transform LookAtTargetRight;

    private Transform vroidArmature;
    private float ang;
    private float ver;

    void Awake()
    {
        vroidArmature = transform.Find("Armature");
    }

    void Update()
    {
        ver = Input.GetAxis("Vertical");
        ang = Input.GetAxis("Horizontal");
    }

    void LateUpdate()
    {
        // Vertical wins over Horizontal, and with no input the last heading stays.
        if(0f > ver)
        {
            vroidArmature.localRotation = Quaternion.Euler(-80f, 200f, -180f);
        }
        else if(0f < ver)
        {
            vroidArmature.localRotation = Quaternion.Euler(-80f, 20f, -180f);
        }
        else if(0f < ang)
        {
            vroidArmature.localRotation = Quaternion.Euler(-80f, 105.655f, -180f);
        }
        else if(0f > ang)
        {
            vroidArmature.localRotation = Quaternion.Euler(-80f, -113.792f, -180f);
        }
    }
}
