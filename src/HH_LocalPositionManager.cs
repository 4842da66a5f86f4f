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
        // Both position and rotation act in parent space, not world space.
        obj.localPosition = new Vector3(targetPos.x, targetPos.y, targetPos.z);
    }

    public void SetPosY()
    {
        obj.localPosition = new Vector3(obj.localPosition.x, targetPos.y, obj.localPosition.z);
    }

    public virtual void SetRot()
    {
        // Writes raw quaternion components, not Euler angles; targetRot (0,0,0) with w 1 gives
        // identity, but other values are not degrees.
        obj.localRotation = new Quaternion(targetRot.x, targetRot.y, targetRot.z, obj.localRotation.w);
    }
}
