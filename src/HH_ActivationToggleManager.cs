using UnityEngine;

// Flips the active state of one or more GameObjects.
// Meant to be bound to a UnityEvent so a single inspector label can toggle visibility on menu pages.
public class HH_ActivationToggleManager : MonoBehaviour
{
    [SerializeField]
    private GameObject[] objs;

    // Called from UnityEvents; reads current state then writes the negation
    public void ToggleActiveStatus()
    {
        for (int i = 0; i < objs.Length; i++)
        {
            // Each object flips its own state, so mixed states stay mixed rather than syncing.
            objs[i].SetActive(!objs[i].activeSelf);
        }
    }

}
