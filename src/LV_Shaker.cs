/*
 * Jitters a transform around its local position for a set time and then restores it. OnEnable
 * records the duration and the position, and Update calls ShakeSelf while isShaking is on. Each
 * call either moves to a random offset or, once time runs out, stops and restores both stored
 * values, optionally setting a fixed height as well.
 */
using UnityEngine;

public class LV_Shaker : MonoBehaviour 
{
    private float fInitialDuration;
    public bool isShaking;
    public float shakeDuration;
    public float shakeAmount = 0.7f;
    public float decreaseFactor = 1.0f;
    public Transform camTransform;
    [SerializeField] private bool isPosZStatic;
    [SerializeField] private float staticPosY;
    private Vector3 originalPos;

    void Awake()
    {
        if (camTransform == null)
        {
            camTransform = GetComponent(typeof(Transform)) as Transform;
        }
    }

    void OnEnable()
    {
        // Stored on enable so each shake restarts from the same length and place.
        fInitialDuration = shakeDuration;
        originalPos = camTransform.localPosition;
    }

    void Update()
    {
        if (isShaking)
        {
            ShakeSelf();
        }
    }

    public void ChangeShakeBool(bool isShakin)
    {
        isShaking = isShakin;
    }

    public void ShakeSelf()
    {
        if(shakeDuration > 0)
        {
            // Each offset is taken from the stored place, so the camera jitters around it.
            camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;

            // With shakeDuration 0.5 and decreaseFactor 1, the shake lasts about half a second; a
            // factor of 0 never ends it.
            shakeDuration -= Time.deltaTime * decreaseFactor;
        }

        else
        {
            isShaking = false;
            shakeDuration = fInitialDuration;
            camTransform.localPosition = originalPos;

            if(isPosZStatic)
            {
                ReturnToStaticPosY();
            }
        }
    }

    public void ChangeShakeDuration(float duration)
    {
        // Changes only the current run; when it ends, the duration stored in OnEnable comes back.
        shakeDuration = duration;
    }

    public void ReturnToStaticPosY()
    {
        camTransform.localPosition = new Vector3(camTransform.localPosition.x, staticPosY, camTransform.localPosition.z);
    }

    public void ChangeIsPosYStatic(bool isYStatic)
    {
        isPosZStatic = isYStatic;
    }
}
