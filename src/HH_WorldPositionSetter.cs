using UnityEngine;

/// <summary>
/// Moves obj in world space, either to a value or to another object's position.
/// </summary>
public class HH_WorldPositionSetter : MonoBehaviour
{
    [SerializeField] private Transform obj;

    public void SetPosition(Vector3 newPos)
    {
        obj.transform.position = newPos;
    }

    public void SetYPosition(float newYPos)
    {
        obj.transform.position = new Vector3(obj.transform.position.x, newYPos, obj.transform.position.z);
    }

    public void SetPosition(GameObject targetGo)
    {
        obj.transform.position = targetGo.transform.position;
    }

    /// <summary>
    /// Copies X and Y from the target and keeps obj's own Z.
    /// </summary>
    public void SetXYPosition(GameObject targetGo)
    {
        obj.transform.position = new Vector3(targetGo.transform.position.x, targetGo.transform.position.y, obj.transform.position.z);
    }
}
