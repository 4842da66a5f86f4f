/*
 * Fires the inherited event once while a tagged collider stays inside and one of its skinned mesh
 * renderers has a material whose name contains the target material's name.
 */
using UnityEngine;

public class HH_InvokerOnTriggerByMaterial : HH_Invoker
{
    [SerializeField] private string tag;
    [SerializeField] private Material materialToInvokeMethods; 
    private SkinnedMeshRenderer[] skinnedMeshRenderers;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == tag)
        {
            // The renderer list comes from the last tagged enter; Stay relies on it being filled
            // first.
            skinnedMeshRenderers = other.GetComponentsInChildren<SkinnedMeshRenderer>();
        }
    }

    private bool isDoneInvokeOnStay = false;
    void OnTriggerStay(Collider other)
    {
        if (!isDoneInvokeOnStay && other.tag == tag)
        {
            foreach (var skinnedMeshRenderer in skinnedMeshRenderers)
            {
                if (skinnedMeshRenderer.material.name.Contains(materialToInvokeMethods.name))
                {
                    InvokeMethods();
                    isDoneInvokeOnStay = true;
                }
            }
        }
    }
    
}
