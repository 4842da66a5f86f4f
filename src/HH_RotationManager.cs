/*
 * Turns a transform by a fixed local-space step each time at least interval seconds have built up,
 * so the speed depends on frame rate.
 */
using UnityEngine;

public class HH_RotationManager : MonoBehaviour
{
    [SerializeField]
    Transform objToRatate;

    [SerializeField]
    Vector3 rotationAmount;

    // Can be set in inspector window.
    [SerializeField]
    float interval = .015f;
    float elapsedTime;

    void Awake()
    {
        if (null == objToRatate)
        {
            objToRatate = GetComponent<Transform>();
        }
    }

    void Update()
    {
        elapsedTime += Time.deltaTime;
        // At most one step happens per frame and leftover time is dropped: with interval 0.015 and
        // 10 ms frames it steps every second frame, 50 times per second, but with 33 ms frames
        // once per frame, about 30 times per second.
        if (elapsedTime >= interval)
        {
            objToRatate.Rotate(rotationAmount, Space.Self);
            elapsedTime = 0f;
        }
    }
}
