/*
 * Extends the material fader with random colour changes that keep the current alpha.
 * KeepChangingColorRandomly makes Update re-arm a pending switch every frame, so a new colour is
 * picked each time the timer passes the interval. SwitchToRandomColor changes the colour at once.
 */
using UnityEngine;

public class RQ_RandColorGOMaterialManager : RQ_GOMaterialManager
{
    private Vector4 randColor;
    private float randColorInterval;
    private float elapsedTimeForRandColorSw;
    private bool isSwitchingColorRandomly;
    [SerializeField]
    private bool isSwitchingColorRandomlyWithDelayOnEnable;
    private bool isToKeepChangingColorRandomly;

    private void OnEnable()
    {
        // Resets to 0.2 s on each enable, discarding any interval set by
        // KeepChangingColorRandomly.
        randColorInterval = 0.2f;

        if(isSwitchingColorRandomlyWithDelayOnEnable)
        {
            SwitchColorRandomlyWithDelay();
        }
        if(null == meshRenderer)
        {
            meshRenderer = GetComponent<MeshRenderer>();
        }
    }

    // Update is called once per frame
    protected override void Update()
    {
        base.Update();
        if(isToKeepChangingColorRandomly)
        {
            isSwitchingColorRandomly = true;
            // Runs after the base fade step. With an interval of 0.02 at 60 fps, it takes two
            // frames to exceed 0.02 s, so the colour changes every other frame.
            SwitchColorRandomlyWithDelay();
        }
    }

    public void KeepChangingColorRandomly(float interval)
    {
        isToKeepChangingColorRandomly = true;
        randColorInterval = interval;
    }

    public void SwitchColorRandomlyWithDelay()
    {
        if(isSwitchingColorRandomly)
        {
            elapsedTimeForRandColorSw += Time.deltaTime;
            if(elapsedTimeForRandColorSw > randColorInterval)
            {
                isSwitchingColorRandomly = false;
                elapsedTimeForRandColorSw = 0f;
                randColor = new Vector4(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f), meshRenderer.material.color.a);
                meshRenderer.material.color = randColor;
            }
        }
    }

    public void StopToKeepSwitching()
    {
        // Leaves any pending switch and partial timer in place, so the colour simply stops
        // changing.
        isToKeepChangingColorRandomly = false;
    }

    public void SwitchToRandomColor()
    {
        randColor = new Vector4(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f), meshRenderer.material.color.a);
        meshRenderer.material.color = randColor;
    }
}
