/*
 * Base for components that act on a GameObject assigned in the Inspector.
 */
using UnityEngine;

public class RQ_ObjManager : MonoBehaviour
{
    [SerializeField]
    protected GameObject obj;
}
