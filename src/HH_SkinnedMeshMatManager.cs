/*
 * Turns shadow casting on or off for the skinned meshes under this object, gathering the renderers
 * on the first call and reusing that list afterwards.
 */
using UnityEngine;
using UnityEngine.Rendering;

public class HH_SkinnedMeshMatManager : MonoBehaviour
{
    private SkinnedMeshRenderer[] skinnedMeshRenderers;

    public void SwitchShadowsFromChildren(bool isShadowOn)
    {
        if(null == skinnedMeshRenderers)
        {
            // Filled only once, so renderers added under this object later, or inactive at this
            // moment, are not included.
            skinnedMeshRenderers = GetComponentsInChildren<SkinnedMeshRenderer>();
        }

        for(int i = 0; i < skinnedMeshRenderers.Length; i++)
        {
            if(isShadowOn)
            {
                skinnedMeshRenderers[i].shadowCastingMode = ShadowCastingMode.On;
            }

            else
            {
                skinnedMeshRenderers[i].shadowCastingMode = ShadowCastingMode.Off;
            }
        }
    }
}
