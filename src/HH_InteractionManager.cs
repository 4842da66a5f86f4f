/*
 * Handles an interact action on whatever the picker last touched: a "Collectable" object runs its
 * own method container unless the item slots are full, in which case methodsWhenItemFull fires
 * instead.
 */
using UnityEngine;
using UnityEngine.Events;

public class HH_InteractionManager : MonoBehaviour
{
    [Header("if null, this cs will find it With Tag")]
    [SerializeField] private HH_InvokerOnTrigger ObjPicker;
    [SerializeField] private HH_ItemManager itemManager;  // if satisfied, interaction will occur
    [SerializeField] private UnityEvent methodsWhenItemFull;
    private void OnEnable()
    {
        // When none is assigned, needs an object tagged "ObjPicker" that carries
        // HH_InvokerOnTrigger.
        if (null == ObjPicker)
            ObjPicker = GameObject.FindGameObjectWithTag("ObjPicker").GetComponent<HH_InvokerOnTrigger>();
    }
    
    public void OnInteract()
    {
        if (ObjPicker.GetTriggeredObj().tag == "Collectable")
        {
            if (itemManager.GetNumActiveItems() >= itemManager.GetNumOfSlots())
            {
                methodsWhenItemFull.Invoke();
                return;
            }
            
            ObjPicker.GetTriggeredObj().GetComponent<HH_MethodContainer>().InvokeAllMethods();
        }
    }
}
