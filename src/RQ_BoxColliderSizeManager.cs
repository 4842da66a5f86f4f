/*
 * Gives obj's box collider equal sides; for example, 2 gives a 2 by 2 by 2 box.
 */
using UnityEngine;

public class RQ_BoxColliderSizeManager : RQ_ObjManager
{
    public void SetBoxColliderSize(float newSize)
    {
        obj.GetComponent<BoxCollider>().size = new Vector3(newSize, newSize, newSize);
    }
}
