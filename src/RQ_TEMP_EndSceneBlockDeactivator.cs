/*
 * Deactivates its GameObject 0.7 s after a collider with the configured tag enters its trigger.
 * The entry only sets a flag, and Update counts the wait and then switches the object off.
 */
using UnityEngine;

public class RQ_TEMP_EndSceneBlockDeactivator : MonoBehaviour
{
    private float waitTime = 0.7f;
    private bool isDeactivatingSelf;
    private float elapsedTime;
    [SerializeField]
    private string tagToDeactivateBlock;

    private void OnTriggerEnter(Collider other)
    {
        if(tagToDeactivateBlock == other.tag)
        {
            isDeactivatingSelf = true;
        }
    }

    private void Update()
    {
        if(isDeactivatingSelf)
        {
            elapsedTime += Time.deltaTime;
            if(elapsedTime >= waitTime)
            {
                this.gameObject.SetActive(false);
            }
        }
    }
}
