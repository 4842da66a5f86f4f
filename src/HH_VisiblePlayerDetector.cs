/*
 * Fires the inherited methods once when a collider with the chosen tag is inside this trigger, is
 * the first thing a ray from rayStartPosition hits, and carries a skinned mesh whose material name
 * contains the chosen material's name.
 */
using UnityEngine;

public class HH_VisiblePlayerDetector : HH_Invoker
{
    private RaycastHit hit;
    private SkinnedMeshRenderer[] skinnedMeshRenderers;
    [SerializeField] private string tagToBeDetected;
    [SerializeField] private Material matToBeDetected;
    private bool isDoneInvokeOnStay;
    private Vector3 rayDirection;
    [SerializeField] private Transform rayStartPosition;

    private void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag(tagToBeDetected))
        {
            skinnedMeshRenderers = other.GetComponentsInChildren<SkinnedMeshRenderer>();
        }
    }

    private void OnTriggerStay(Collider other)
    {
        if (!isDoneInvokeOnStay)
        {
            if (other.CompareTag(tagToBeDetected))
            {
                // The direction runs from the ray start to the other collider's pivot. The ray has
                // no length limit and stops at the first collider in the way.
                rayDirection = new Vector3(other.transform.position.x - rayStartPosition.position.x, other.transform.position.y - rayStartPosition.position.y, other.transform.position.z - rayStartPosition.position.z);
                Physics.Raycast(rayStartPosition.position, rayDirection, out hit);
                Debug.DrawRay(rayStartPosition.position, rayDirection, Color.red);

                if (null == skinnedMeshRenderers)
                {
                    skinnedMeshRenderers = other.GetComponentsInChildren<SkinnedMeshRenderer>();
                }

                foreach (SkinnedMeshRenderer mesh in skinnedMeshRenderers)
                {
                    // Reading material makes an instance whose name gains a suffix, which is why a
                    // contains test is used rather than equality.
                    if(mesh.material.name.Contains(matToBeDetected.name) && null != hit.transform && hit.transform.CompareTag(tagToBeDetected))
                    {
                        InvokeMethods();
                        // Set once and never reset, so this fires at most once per component
                        // lifetime, however many meshes match.
                        isDoneInvokeOnStay = true;
                        break;
                    }
                }
            }
        }

        if (null != hit.transform)
        {
            Debug.Log("Hit info: " + hit.transform.name);
        }
        // Cleared after every stay callback, so the list cached on entry serves only the first
        // stay, and each later stay gathers the renderers again.
        skinnedMeshRenderers = null;
    }
}
