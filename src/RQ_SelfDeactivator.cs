/*
 * Deactivates its own GameObject once more than delay seconds have passed after DeactivateSelf is
 * called, or after a collider with the base class's trigger tag enters.
 */
using UnityEngine;

public class RQ_SelfDeactivator : HH_InvokerOnTrigger
{
    [SerializeField]
    private float delay = 1f;
    [SerializeField]
    private bool isToDeactivateSelf;
    private float elapsedTime;
    private bool isDeactivating;

    void Update()
    {
        Deactivate();
    }

    public void DeactivateSelf()
    {
        isDeactivating = true;
    }

    private void Deactivate()
    {
        if(isDeactivating)
        {
            elapsedTime += Time.deltaTime;
            if(elapsedTime > delay)
            {
                // isDeactivating stays set, so if the object is enabled again it switches off
                // after another delay.
                elapsedTime = 0f;
                this.gameObject.SetActive(false);
            }
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == objTagTriggering)
        {
            DeactivateSelf();
        }
    }
}
