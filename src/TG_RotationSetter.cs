/*
 * Sets targetGO's rotation from Euler angles, either once on call or every frame when
 * isRepeatative is set. isToChangeWorldRot chooses world or local space.
 */
using UnityEngine;

public class TG_RotationSetter : MonoBehaviour
{
    [SerializeField]
    GameObject targetGO;

    [Tooltip("World Rotation or Local Rotation?")]
    [SerializeField]
    bool isToChangeWorldRot;

    [SerializeField]
    Vector3 targetRotation;

    [SerializeField]
    bool isRepeatative;

    private void Update()
    {
        if (isRepeatative)
        {
            if (isToChangeWorldRot)
                ChangeWorldRotation();
            else
                ChangeLocalRotation();
        }
    }

    public void ChangeLocalRotation()
    {
        // targetRotation holds Euler angles in degrees, as do the methods below.
        targetGO.transform.localRotation = Quaternion.Euler(targetRotation);
    }

    public void ChangeWorldRotation()
    {
        targetGO.transform.rotation = Quaternion.Euler(targetRotation);
    }

    public void ChangeWorldRotX(float newX)
    {
        // y and z come from eulerAngles as Unity reports them, which may be a different but
        // equivalent triple.
        targetGO.transform.rotation = Quaternion.Euler(newX, targetGO.transform.eulerAngles.y, targetGO.transform.eulerAngles.z);
    }

    public void AddRotYValue(float yValueToAdd)
    {
        // Multiplying on the left turns about the world Y axis, so 90 adds a quarter turn around
        // world up whatever the object's tilt.
        targetGO.transform.rotation = Quaternion.Euler(0f, yValueToAdd, 0f) * targetGO.transform.rotation;
    }
}
