/*
 * Raises or lowers the alpha of the mesh renderer's material in fixed steps once fading is
 * started, and can swap in a colour set in the Inspector.
 */
using UnityEngine;

public class RQ_GOMaterialManager : MonoBehaviour
{
    private float interval = 0.02f;
    [SerializeField]
    protected MeshRenderer meshRenderer;
    private bool isFading;
    private float fadingSpeed;
    private float elapsedTime;
    [SerializeField]
    private Color newColor;

    private void OnEnable()
    {
        if(null == meshRenderer)
        {
            meshRenderer = GetComponent<MeshRenderer>();
        }
    }

    // Update is called once per frame
    protected virtual void Update()
    {
        SetAlpha();
    }

    public void FadeMaterialColor(float fadeSpeed)
    {
        isFading = true;
        fadingSpeed = fadeSpeed;
    }

    private void SetAlpha()
    {
        if(isFading)
        {
            elapsedTime += Time.deltaTime;
            // Applies one fadingSpeed step per 0.02 s tick, at most once per frame, and drops
            // leftover time on reset. A speed of -0.05 needs 20 ticks from 1 to 0: about 0.4 s at
            // 50 fps, but about 0.67 s at 60 fps.
            if(elapsedTime >= interval)
            {
                elapsedTime = 0f;
                Color color = meshRenderer.material.color;
                color.a = meshRenderer.material.color.a + fadingSpeed;
                meshRenderer.material.color = color;
            }
        }
    }

    public void ChangeMatColor()
    {
        meshRenderer.material.color = newColor;
    }
}
