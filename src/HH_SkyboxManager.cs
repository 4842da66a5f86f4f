/*
 * Swaps the scene's skybox for the material at the given index.
 */
using UnityEngine;

public class HH_SkyboxManager : MonoBehaviour
{
    [SerializeField] private Material[] materials;

    public void ChangeSkyBox(int matIndex)
    {
        RenderSettings.skybox = materials[matIndex];
    }
}
