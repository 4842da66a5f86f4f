/*
 * Moves the assigned transform in world space: to a given point, to a new height, or onto another
 * object's position.
 */
using UnityEngine;

public class HH_WorldPositionSetter : MonoBehaviour
{
    [SerializeField] private Transform obj;

    public void SetPosition(Vector3 newPos)
    {
        obj.position = newPos;
    }

    public void SetYPosition(float newYPos)
    {
        obj.position = new Vector3(obj.position.x, newYPos, obj.position.z);
    }

    public void SetPosition(GameObject targetGo)
    {
        obj.position = targetGo.transform.position;
    }

    public void SetXYPosition(GameObject targetGo)
    {
        // Copies X and Y but keeps this object's own Z. For example, target (1,2,3) with own Z 9
        // gives (1,2,9).
        obj.position = new Vector3(targetGo.transform.position.x, targetGo.transform.position.y, obj.position.z);
    }
}
