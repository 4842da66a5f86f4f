/*
 * Sets a transform's local position, only its local Y, or its local rotation to inspector values,
 * and falls back to its own transform when none is assigned.
 */
using UnityEngine;

public class HH_LocalPositionManager : MonoBehaviour
{
    [SerializeField]
    Transform obj;

    [SerializeField]
    protected Vector3 targetPos;

    [SerializeField]
    protected Vector3 targetRot;

    private void OnEnable()
    {
        if (null == obj)
        {
            obj = GetComponent<Transform>();
        }
    }

    public virtual void SetPos()
    {
        obj.localPosition = targetPos;
    }

    public void SetPosY()
    {
        // Keeps the current local x and z and takes only y from targetPos.
        obj.localPosition = new Vector3(obj.localPosition.x, targetPos.y, obj.localPosition.z);
    }

    public virtual void SetRot()
    {
        // targetRot holds Euler angles in degrees.
        obj.localRotation = Quaternion.Euler(targetRot);
    }
}
