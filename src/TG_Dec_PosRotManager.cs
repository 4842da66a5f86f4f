/*
 * Copies targetTrans's world position and rotation onto trans. This happens every frame while the
 * follow flags are on, or once through SetPos and SetRot.
 */
using UnityEngine;

public class TG_Dec_PosRotManager : MonoBehaviour
{
    [SerializeField]
    Transform trans = null,             //Follower
              targetTrans = null;
    /// <summary>
    /// These flags are not serialized, so both start false; following begins only after
    /// ChangeFollowPos or ChangeFollowRot turns it on.
    /// </summary>
    bool bIsFollowingRot = false,
        bIsFollowingPos = false;

    private void Update()
    {
        FollowPos();
        FollowRot();
    }

    void FollowRot()
    {
        if(bIsFollowingRot)
        {
            trans.rotation = targetTrans.rotation;
        }
    }

    void FollowPos()
    {
        if (bIsFollowingPos)
        {
            trans.position = targetTrans.position;
        }
    }

    public void ChangeFollowRot(bool isFollowingRot)
    {
        bIsFollowingRot = isFollowingRot;
    }

    public void ChangeFollowPos(bool isFollowingPos)
    {
        bIsFollowingPos = isFollowingPos;
    }



    public void SetPos()
    {
        trans.position = targetTrans.position;
    }

    public void SetRot()
    {
        trans.rotation = targetTrans.rotation;
    }
}
