using UnityEngine;

// Smoothly scales a transform to `resultScale` over `timeToScale` seconds.
// Call StartScaling(duration) to begin; ScaleTarget handles the lerp.
public class EM_ObjScaleManager : MonoBehaviour
{
    [Header("if trToBeModified is null, trToBeModified = this.trToBemodified OnEnable")]
    public Transform trToBeModified;

    [SerializeField]
    private Vector3 resultScale;
    private float timeToScale;
    private float elapsedTime;
    private bool isToScale;
    private Vector3 scaleToBeAdded;

    void OnEnable()
    {
        elapsedTime = 0.0f;
        if(null == trToBeModified)
        {
            trToBeModified = GetComponent<Transform>();
        }
    }

    void Update()
    {
        ScaleTarget();

    }

    // Called by UnityEvents; arms the component with a duration and computes the delta to be cumulatively added
    public void StartScaling(float duration)
    {
        isToScale = true;
        elapsedTime = 0f;
        // duration is in scaled seconds and divides every step, so it must be above zero.
        timeToScale = duration;
        // The delta is fixed from the scale at call time: current 1 and result 3 give 2, added at
        // 2/duration per second.
        scaleToBeAdded = new Vector3(resultScale.x - trToBeModified.localScale.x, resultScale.y - trToBeModified.localScale.y, resultScale.z - trToBeModified.localScale.z);
    }

    private void ScaleTarget()
    {
        if (isToScale == true)
        {
            // Example: delta 2, duration 0.5 s, 0.1 s frames add 0.4 per frame over 5 frames.
            elapsedTime += Time.deltaTime;

            // Add only the delta to get to resultScale
            trToBeModified.localScale = new Vector3(trToBeModified.localScale.x + scaleToBeAdded.x * Time.deltaTime / timeToScale, trToBeModified.localScale.y + scaleToBeAdded.y * Time.deltaTime / timeToScale, trToBeModified.localScale.z + scaleToBeAdded.z * Time.deltaTime / timeToScale);

            // Prevent Overformation
            if(elapsedTime >= timeToScale)
            {
                trToBeModified.localScale = resultScale;
                isToScale = false;
                elapsedTime = 0;
            }

        }
    }
}
