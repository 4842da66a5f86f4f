/*
 * Attaches one transform under another or detaches it to the scene root, and both calls keep its
 * world position and rotation.
 */
using UnityEngine;

public class HH_ParentManager : MonoBehaviour
{
    [SerializeField]
    Transform goToBeParent;

    [SerializeField]
    Transform goToBeChild;

    public void SetParent()
    {
        goToBeChild.SetParent(goToBeParent);
    }
    public void NullParent()
    {
        goToBeChild.parent = null;
    }
}
