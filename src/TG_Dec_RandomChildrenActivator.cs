/*
 * Turns on a random set of this object's direct children and turns the rest off. It refills
 * listChildren, deactivates every child, then draws random indices and skips repeats until all but
 * nNumNotToBeActivated are active. With 5 children and a value of 2, three distinct children end
 * up on.
 */
using System.Collections.Generic;
using UnityEngine;

public class TG_Dec_RandomChildrenActivator : MonoBehaviour
{
    [SerializeField]
    uint nNumNotToBeActivated;
    [Header("Don't link anything to listChildren")]
    [SerializeField]
    List<GameObject> listChildren = null;

    public void ActivateChildrenRandomly()              //Activates randaom number of children in this gameobject
    {
        GetChildren();

        // If nNumNotToBeActivated exceeds the child count, this capacity is negative and the
        // constructor throws.
        List<int> listOfIndexToActivate = new List<int>(listChildren.Count - (int)nNumNotToBeActivated);

        foreach(GameObject child in listChildren)       //Deactivate every children
        {
            child.SetActive(false);
        }

        while (listOfIndexToActivate.Count < (listChildren.Count - (int)nNumNotToBeActivated))
        {
            int newIndex = UnityEngine.Random.Range(0, listChildren.Count);

            if (!listOfIndexToActivate.Contains(newIndex))        //Activate children randomly by generating random number
            {
                listOfIndexToActivate.Add(newIndex);
                listChildren[newIndex].SetActive(true);
            }
        }
        listOfIndexToActivate.Clear();
        // The list is cleared because GetChildren appends; without this, the next call would start
        // with duplicate entries.
        listChildren.Clear();

    }

    public void GetChildren()               //Get Children of this gameobject
    {
        foreach (Transform child in gameObject.transform)
        {
            listChildren.Add(child.gameObject);
        }
    }


}
