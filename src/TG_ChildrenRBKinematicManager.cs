/*
 * Sets isKinematic on the Rigidbody of each direct child of goParent. Deeper descendants are left
 * alone, and a child without a Rigidbody throws.
 */
using UnityEngine;

public class TG_ChildrenRBKinematicManager : MonoBehaviour
{
    [SerializeField]
    GameObject goParent;

    public void ChangeIsKinematics(bool bValue)
    {
        int nNumOfChildren = goParent.transform.childCount;

        for(int i = 0; i < nNumOfChildren; ++i) //Look up children
        {
            goParent.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = bValue;
        }
    }
}
