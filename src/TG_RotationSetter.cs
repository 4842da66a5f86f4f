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
        // When set, the rotation is rewritten every frame, overriding other changes to it.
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
        // targetRotation fills raw quaternion x, y and z, not Euler angles, and w is kept from the
        // current rotation. The methods below also work on raw components.
        targetGO.transform.localRotation = new Quaternion(targetRotation.x, targetRotation.y, targetRotation.z, targetGO.transform.localRotation.w);
    }

    public void ChangeWorldRotation()
    {
        targetGO.transform.rotation = new Quaternion(targetRotation.x, targetRotation.y, targetRotation.z, targetGO.transform.rotation.w);
    }

    public void ChangeWorldRotX(float newX)
    {
        targetGO.transform.rotation = new Quaternion(newX, targetGO.transform.rotation.y, targetGO.transform.rotation.z, targetGO.transform.rotation.w);
    }

    public void AddRotYValue(float yValueToAdd)
    {
        targetGO.transform.rotation = new Quaternion(targetGO.transform.rotation.x, targetGO.transform.rotation.y + yValueToAdd, targetGO.transform.rotation.z, targetGO.transform.rotation.w);
    }
}
