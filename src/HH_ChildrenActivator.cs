/*
 * Switches a list of child objects on or off, all at once, one by one with a delay, or leaving
 * just one on. Awake fills the list from the parent's direct children, and the other methods work
 * only on that list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HH_ChildrenActivator : MonoBehaviour
{
    [SerializeField] private GameObject parent;
    [SerializeField] private List<Transform> children;
    
    protected virtual void Awake()
    {
        GetChildren();
    }
    
    /// <summary>
    /// Appends, so Inspector entries stay first; grandchildren are not read.
    /// </summary>
    protected void GetChildren()
    {
        int nCountOfChildren = parent.transform.childCount;

        for (int i = 0; i < nCountOfChildren; i++)
        {
            children.Add(parent.transform.GetChild(i));
        }
    }
    
    public void ActivateChildren(bool isToActivate)
    {
        foreach (Transform aGoComponent in children)
        {
            aGoComponent.gameObject.SetActive(isToActivate);
        }
    }
    
    public void ActivateChildrenSequentially(float interval)
    {
        StartCoroutine("ActivateWithInterval", interval);
    }
    
    public void DeactivateChildrenSequentially(float interval)
    {
        StartCoroutine("DeactivateWithInterval", interval);
    }
    
    /// <summary>
    /// The wait follows each child, so with interval 0.5 and three children the last one turns on
    /// after 1 second.
    /// </summary>
    IEnumerator ActivateWithInterval(float interval)
    {
        foreach (Transform aGoComponent in children)
        {
            aGoComponent.gameObject.SetActive(true);
            yield return new WaitForSeconds(interval);
        }
    }

    IEnumerator DeactivateWithInterval(float interval)
    {
        foreach (Transform aGoComponent in children)
        {
            aGoComponent.gameObject.SetActive(false);
            yield return new WaitForSeconds(interval);
        }
    }
    
    /// <summary>
    /// Matches by reference; a transform that is not in the list leaves every child inactive.
    /// </summary>
    public void ActivateThisGoOnly(Transform goToBeActivated)
    {
        foreach (Transform aGoComponent in children)
        {
            if (goToBeActivated == aGoComponent)
            {
                aGoComponent.gameObject.SetActive(true);
                continue;
            }

            aGoComponent.gameObject.SetActive(false);
        }
    }

}
