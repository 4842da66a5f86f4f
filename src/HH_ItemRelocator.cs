/*
 * Moves a collider that matches a configured tag or name while it stays in this trigger, setting a
 * fixed height and adding x and z offsets. It then fires an event and remembers the object, so
 * RelocateObj can later send it to a fixed position.
 */
using UnityEngine;
using UnityEngine.Events;

public class HH_ItemRelocator : MonoBehaviour
{
    [SerializeField]
    float newYPosition;
    [SerializeField]
    float addedXPosition;
    [SerializeField]
    float addedZPosition;

    [SerializeField]
    UnityEvent methodsOnTrigger;

    GameObject enteredObj;

    [Header("Name or tag of the entering GameObject:")]
    [SerializeField]
    string enteringObjName;
    [SerializeField]
    string enteringObjTag;

    [Header("For the RelocateObj method:")]
    [SerializeField]
    Vector3 newPos;

    /// <summary>
    /// This runs on each physics step that the collider stays inside, so the offsets add up: an
    /// addedXPosition of 0.5 over three steps moves it 1.5.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if ((enteringObjTag == other.tag) ||
           (enteringObjName == other.name))
        {
            other.transform.position = new Vector3(
            other.transform.position.x + addedXPosition,
            newYPosition,
            other.transform.position.z + addedZPosition);

            methodsOnTrigger.Invoke();
            // This is stored after the event, so listeners that call RelocateObj during that event
            // still see the previously matched object.
            enteredObj = other.gameObject;
        }     
    }

    public void RelocateObj()
    {
        if(null != enteredObj)
        {
            enteredObj.transform.position = newPos;
        }
    }
}
