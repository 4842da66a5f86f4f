/*
 * Keeps a fixed row of UI slots showing picked-up items and mirrors each slot's content into
 * PlayerPrefs under "InventorySlot" plus the slot index, so Start can rebuild the inventory.
 * PutItemInInventory fills the first slot whose GameObject is inactive. UseItem empties a slot and
 * fires the matching item's event, and ResetInventory writes the "x" marker to every slot. A slot
 * counts as occupied only by its GameObject being active, and the item in a used slot is found by
 * its texture name.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.Events;
using UnityEngine.UI;


public class HH_ItemManager : MonoBehaviour
{
    [SerializeField]
    public RawImage[] itemImageSlot;
    [SerializeField]
    ItemInfo[] itemsInfo;

    /// <summary>
    /// Copied from itemsInfo.Length in OnEnable, so GetNumOfItems reports 0 until the component has
    /// been enabled once.
    /// </summary>
    uint numberOfItems;
    uint numActivateItems;

    [SerializeField]
    AudioSource pickupSound;

    //Closest triggered object.
    [SerializeField]
    HH_InvokerOnTrigger objPicker;

    [SerializeField]
    bool isInventoryToBeSetOnStart;
    [SerializeField]
    bool isToResetInventoryOnStart;

    void Start()
    {
        // "isToResetInventoryOnStart" must be "true" to reset inventory information.
        if (isToResetInventoryOnStart)
        {
            ResetInventory();
        }
        // This runs after any reset above, so with both flags set the restore pass reads the "x"
        // markers that were just written.
        if (isInventoryToBeSetOnStart)
        {
            // Search the items to be set in the inventory on "PlayerPrefs".
            for (int i = 0; i < itemImageSlot.Length; i++)
            {
                // Every item is compared against the saved string, so a slot whose stored value
                // matches no itemName keeps its current image and active state.
                for (int j = 0; j < itemsInfo.Length; j++)
                {
                    // PutItemInInventory saves the item's name, which is compared here.
                    if (itemsInfo[j].itemName == PlayerPrefs.GetString("InventorySlot" + i.ToString()))
                    {
                        itemImageSlot[i].texture = itemsInfo[j].itemUiImageSource;
                        itemImageSlot[i].gameObject.SetActive(true);
                    }
                }
            }
        }
    }

    void OnEnable()
    {
        numberOfItems = (uint)itemsInfo.Length;

        if (null == objPicker)
        {
            objPicker = GameObject.FindGameObjectWithTag("ObjPicker").GetComponent<HH_InvokerOnTrigger>();
        }
    }

    public uint GetNumActiveItems()
    {
        // The count is rebuilt from zero on each call; the field only holds the last result.
        numActivateItems = 0;

        for (int i = 0; i < itemImageSlot.Length; i++)
        {
            if (itemImageSlot[i].gameObject.activeSelf == true)
            {
                numActivateItems++;
            }
        }
        return numActivateItems;
    }

    public uint GetNumOfItems()
    { 
        return numberOfItems;
    }

    public uint GetNumOfSlots()
    {
        return (uint)itemImageSlot.Length;
    }

    public void PutItemInInventory(int itemNum)
    {
        bool isItemPlaced = false;

        // Slots are tried in index order and the loop stops at the first inactive one; when every
        // slot is active, nothing is placed, saved or played.
        for (int i = 0; i < itemImageSlot.Length && !isItemPlaced; i++)
        {
            if (false == itemImageSlot[i].gameObject.activeSelf)
            {
                isItemPlaced = true;
                itemImageSlot[i].texture = itemsInfo[itemNum].itemUiImageSource;
                itemImageSlot[i].gameObject.SetActive(true);

                //After putting an item in the inventory,
                //remove any objects read by playerpicker.
                objPicker.SetTriggeredObj(null);

                // The unlock flag is keyed by item name, e.g. itemName "Key" gives
                // "isItemKeyUnlocked" = 1, and ResetInventory does not clear it.
                PlayerPrefs.SetInt("isItem" + itemsInfo[itemNum].itemName + "Unlocked", 1);
                PlayerPrefs.SetString("InventorySlot" + i.ToString(), itemsInfo[itemNum].itemName);

                pickupSound.Play();
            }
        }
    }

    public void ResetInventory() 
    {
        for (int i = 0; i < itemImageSlot.Length; i++)
        {
            // "x" marks an empty slot; Start restores a slot only when its saved string equals
            // some itemName.
            PlayerPrefs.SetString("InventorySlot" + i.ToString(), "x");
            itemImageSlot[i].texture = null;
            itemImageSlot[i].gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// itemNum is a 1-based slot number: UseItem(1) reads slot 0, while 0 or a number above the
    /// slot count indexes outside the array and throws IndexOutOfRangeException.
    /// </summary>
    public void UseItem(int itemNum)
    {
       // If the slot itemImageSlot[itemNum - 1] has an item, then deactivate the images inside the slot.
       if(true ==  itemImageSlot[itemNum - 1].IsActive())
        {
            itemImageSlot[itemNum - 1].gameObject.SetActive(false);
            PlayerPrefs.SetString("InventorySlot" + (itemNum - 1).ToString(), "x");

            //Search all of the items. find the same items in the slot info and invoke it's method.
            for (int j = 0; j < itemsInfo.Length; j++)
            {
                // The slot keeps its texture after being deactivated, which lets this name
                // comparison find the item; every entry whose texture name matches has its event
                // invoked.
                if (itemImageSlot[itemNum - 1].texture.name == itemsInfo[j].itemUiImageSource.name)
                {
                    itemsInfo[j].methodsWhenUsed.Invoke();
                }
            }
        }
    }

    [System.Serializable]
    struct ItemInfo 
    {
        public string itemName;
        public Texture2D itemUiImageSource;
        public UnityEvent methodsWhenUsed;
    }
}
