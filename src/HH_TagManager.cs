/*
 * Retags the assigned object at runtime; the tag must already exist in the project's tag list.
 */
using UnityEngine;
using UnityEngine.UI;

public class HH_TagManager : MonoBehaviour
{
    [SerializeField] private GameObject obj;

    public void ChangeObjTag(string newTagName)
    {
        obj.tag = newTagName;
    }
}
