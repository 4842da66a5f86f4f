/*
 * Moves a transform toward a target in small steps, taking a step only once callInterval seconds
 * have gathered.
 */
using UnityEngine;

public class LV_ObjMover : MonoBehaviour
{
    [SerializeField] private Transform obj;
    [SerializeField] private Transform target;
    [SerializeField] private float distancePerCall = 0.03f;
    [SerializeField] private float callInterval = 0.015f;
    private float elapsedTime;

    private void OnEnable()
    {
        if(null == obj)
        {
            obj = gameObject.transform;
        }

        elapsedTime = 0f;
    }

    // Update is called once per frame
    void Update()
    {
        elapsedTime += Time.deltaTime;

        if (callInterval <= elapsedTime)
        {
            elapsedTime = 0f;
            // The step is distancePerCall times the current frame's delta. At 60 frames per second
            // with the defaults, that is about 0.0005 units, and MoveTowards never passes the
            // target.
            obj.position = Vector3.MoveTowards(obj.position, target.position, distancePerCall * Time.deltaTime);
        }
    }

    public void ChangeTarget(Transform newTarget)
    {
        target = newTarget;
    }

    public void ChangeSpeed(float newSpeed)
    {
        distancePerCall = newSpeed;
    }
}
