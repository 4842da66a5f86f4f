/*
 * Drives a crane from the keyboard. D/A or the arrow keys turn the arm in fixed steps, W/S slide
 * the hook pivot along world z, Q/E lower and raise the hook, and Space cycles through the camera
 * objects. SwitchIsWasdAvailable can lock out the arm and pivot keys while Q, E and Space keep
 * working.
 */
using UnityEngine;

public class TEMP_RR_CraneGameManager : MonoBehaviour
{
    [SerializeField] private Transform craneArm, craneHookPivot, hookTip;
    /// <summary>
    /// Both turn directions share this timer, and each step resets it to 0, so any time past
    /// interval is dropped.
    /// </summary>
    private float elapsedTime = 0;
    [SerializeField] private float interval     = .015f,
                                   hookPivotMoveSpeed  = .5f,
                                   hookMoveSpeed = .5f;
    [SerializeField] private Vector3 rotationAmount;
    bool isMovable;
    [SerializeField]
    Transform mainCam, hookTipCam;
    [SerializeField]
    GameObject[] cameras;
    int currentCameraIndex = 0;
    Rigidbody hookRigidbody;
    bool isWasdAvalable;

    private void OnEnable()
    {
        isMovable = true;
        isWasdAvalable = true;
        hookRigidbody = hookTip.GetComponent<Rigidbody>();
    }
    private void Update()
    {
        if (isMovable)
        {
            if (isWasdAvalable)
            {
                if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
                {
                    // The arm takes one step per interval while a key is held. At 60 fps deltaTime
                    // is about 0.0167, above 0.015, so the arm turns every frame; at 144 fps it is
                    // about 0.0069, so a step takes three frames.
                    elapsedTime += Time.deltaTime;
                    if (elapsedTime >= interval)
                    {
                        elapsedTime = 0;
                        craneArm.Rotate(rotationAmount, Space.World);
                    }
                }

                else if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
                {
                    elapsedTime += Time.deltaTime;
                    if (elapsedTime >= interval)
                    {
                        elapsedTime = 0;
                        craneArm.Rotate(-rotationAmount, Space.World);
                    }
                }

                if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
                {
                    // The limit is checked before moving, so the last step can end slightly past
                    // 21; the S branch stops near 6 the same way.
                    if (craneHookPivot.localPosition.z < 21f)
                        craneHookPivot.Translate(0, 0, hookPivotMoveSpeed * Time.deltaTime, Space.World);
                }

                else if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
                {
                    if (craneHookPivot.localPosition.z > 6f)
                        craneHookPivot.Translate(0, 0, -hookPivotMoveSpeed * Time.deltaTime, Space.World);
                }
            }

            // Q and E ignore isWasdAvalable, and the hook moves hookMoveSpeed per second within
            // local y -11.5 to -2.
            if (Input.GetKey(KeyCode.Q))
            {
                if (hookTip.localPosition.y > -11.5f)
                    hookTip.Translate(0, -hookMoveSpeed * Time.deltaTime, 0, Space.World);
            }
            else if (Input.GetKey(KeyCode.E))
            {
                if (hookTip.localPosition.y < -2f)
                    hookTip.Translate(0, hookMoveSpeed * Time.deltaTime, 0, Space.World);
            }
        }

        if (Input.GetKeyDown(KeyCode.Space))
        {
            cameras[currentCameraIndex].SetActive(false);
            // The index wraps to 0 after the last camera, so with three cameras Space goes 0, 1,
            // 2, 0. The old camera is turned off before the next one is turned on.
            currentCameraIndex++;
            if (cameras.Length <= currentCameraIndex) 
            {
                currentCameraIndex = 0;
            }
            cameras[currentCameraIndex].SetActive(true);
        }
    }

    public void SwitchIsWasdAvailable(bool isMovableChanged)
    {
        isWasdAvalable = isMovableChanged;
    }

}
