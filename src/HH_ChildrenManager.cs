/*
 * Calls a named method by SendMessage on a parent object and on every object below it, falling
 * back to its own GameObject as the parent.
 */
using UnityEngine;

public class HH_ChildrenManager : MonoBehaviour
{
    [Header("If parentObj is null, the it's this.Go")]
    [SerializeField] private GameObject parentObj;

    private void OnEnable()
    {
        if (null == parentObj)
            parentObj = gameObject;
    }

    public void SendMessageToEveryChildren(string methodName)
    {
        // Includes the parent itself and deeper descendants.
        Transform[] goTransforms = parentObj.GetComponentsInChildren<Transform>();

        foreach (Transform goTransform in goTransforms)
        {
            goTransform.SendMessage(methodName);
        }
    }
}
