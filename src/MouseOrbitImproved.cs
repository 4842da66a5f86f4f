using UnityEngine;

// Mouse-controlled 3-D camera orbit with scroll-wheel zoom
[AddComponentMenu("Camera-Control/Mouse Orbit with zoom")]
public class MouseOrbitImproved : MonoBehaviour
{
    // Orbits around target
    public Transform target;
    // Current distance to target
    public float distance = 5.0f;
    // X-axis rotation speed (degrees/frame)
    public float xSpeed = 120.0f;
    // Y-axis rotation speed (degrees/frame)
    public float ySpeed = 120.0f;
    // Pitch clamp (min degrees)
    public float yMinLimit = -20f;
    // Pitch clamp (max degrees)
    public float yMaxLimit = 80f;
    // Zoom clamp (min distance)
    public float distanceMin = .5f;
    // Zoom clamp (max distance)
    public float distanceMax = 15f;
    // Cached rigidbody (frozen in Start)
    private Rigidbody rigidbody;
    // Accumulated yaw angle
    float x = 0.0f;
    // Accumulated pitch angle
    float y = 0.0f;

    // Initial angle setup, cache rigidbody and lock its rotation
    void Start()
    {
        // Seed yaw and pitch from the starting rotation so the first LateUpdate continues from it
        // instead of snapping to zero.
        Vector3 angles = transform.eulerAngles;
        x = angles.y;
        y = angles.x;
        rigidbody = GetComponent<Rigidbody>();
        // Don't let the Physics Engine rotate this physics object so it doesn't respond to collisions.
        if (rigidbody != null)
        {
            rigidbody.freezeRotation = true;
        }
    }

    // Runs after all other Update calls—ensures smooth camera motion
    void LateUpdate()
    {
        if (target)
        {
            // Accumulate each axis independently
            x += Input.GetAxis("Mouse X") * xSpeed * distance * 0.02f;
            // Yaw above is scaled by distance but pitch is not, so vertical drag speed is the same
            // at every zoom level.
            y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
            y = ClampAngle(y, yMinLimit, yMaxLimit);
            // Convert to rotation: y = pitch, x = yaw
            Quaternion rotation = Quaternion.Euler(y, x, 0);
            // Wheel > 0.0 = closer
            distance = Mathf.Clamp(distance - Input.GetAxis("Mouse ScrollWheel") * 5, distanceMin, distanceMax);
            // Prevent seeing behind walls by moving closer to the target if an object is between
            RaycastHit hit;
            // Example: distance 5 with a hit 2 units from the target leaves 2; the shortened value
            // stays in the field and is where the next frame starts.
            if (Physics.Linecast(target.position, transform.position, out hit))
            {
                distance = hit.distance;
            }
            // The camera sits distance units behind the target along the rotated forward axis;
            // with no rotation, target at origin and distance 5 it is at (0,0,-5).
            Vector3 negDistance = new Vector3(0.0f, 0.0f, -distance);
            Vector3 position = rotation * negDistance + target.position;
            transform.rotation = rotation;
            transform.position = position;
        }
    }

    // Normalise <360° angles and clamp to [min, max]
    public static float ClampAngle(float angle, float min, float max)
    {
        // Only one turn of 360 is removed, so inputs within (-720, 720) end up in [-360, 360]
        // before the clamp.
        if (angle < -360F)
            angle += 360F;
        if (angle > 360F)
            angle -= 360F;
        return Mathf.Clamp(angle, min, max);
    }
}
