/*
 * Moves a UI RectTransform, or failing that a plain Transform, along a chain of random legs driven
 * by Unity's frame loop. OnEnable can start the walk and pick the first leg. Update advances
 * elapsed time, and when a leg's randomly chosen duration runs out it takes the current position
 * as the new start and adds random per-axis offsets to get the next target. Each frame sets the
 * position by linear interpolation between start and target. StartMoving and StopMoving toggle the
 * walk, and OnDisable pauses it.
 */
using UnityEngine;

public class B_RandomMoveManager : MonoBehaviour
{
    [Header("RectTransform")]
    [SerializeField] private RectTransform objToMove;
    [Header("(Or Transform)")]
    [SerializeField] private Transform goToMove;

    [SerializeField] private float minMoveDuration;
    [SerializeField] private float maxMoveDuration;
    [SerializeField] private float minXMoveDistance;
    [SerializeField] private float maxXMoveDistance;
    [SerializeField] private float minYMoveDistance;
    [SerializeField] private float maxYMoveDistance;
    [SerializeField] private float minZMoveDistance;
    [SerializeField] private float maxZMoveDistance;
    [SerializeField] private bool isToStartOnEnable;
    private bool isMoving = false;
    private float elapsedTime = 0f;
    /// <summary>
    /// Starts at 0, so the first Update after StartMoving already meets elapsedTime &gt;= duration
    /// and picks a fresh leg.
    /// </summary>
    private float duration = 0f;
    private float moveDistance = 0f;
    private Vector3 startPosition = Vector3.zero;
    private Vector3 targetPosition = Vector3.zero;
    private float interpolationRatio = 0f;

    private void OnEnable()
    {
        if (isToStartOnEnable)
        {
            StartMoving();
            if (null != objToMove)
            {
                startPosition = objToMove.position;
                // Offsets are added to the current position, so successive legs drift from
                // wherever the object is rather than returning to a fixed home point.
                targetPosition = new Vector3(objToMove.position.x + Random.Range(minXMoveDistance, maxXMoveDistance), objToMove.position.y + Random.Range(minYMoveDistance, maxYMoveDistance));
            }
            else if (null != goToMove)
            {
                startPosition = goToMove.position;
                // The plain Transform moves on x and z only; its y is kept as is.
                targetPosition = new Vector3(goToMove.position.x + Random.Range(minXMoveDistance, maxXMoveDistance),
                goToMove.position.y,
                goToMove.position.z + Random.Range(minZMoveDistance, maxZMoveDistance));
            }
            duration = Random.Range(minMoveDuration, maxMoveDuration);
        }
        // Runs even when not auto-starting, so a later StartMoving begins from zero progress.
        elapsedTime = 0f;
        interpolationRatio = 0f;
    }
    private void OnDisable()
    {
        isMoving = false;
    }
    void Update()
    {
        if (isMoving)
        {
            elapsedTime += Time.deltaTime;
            if (elapsedTime >= duration)
            {
                elapsedTime = 0f;
                interpolationRatio = 0f;
                duration = Random.Range(minMoveDuration, maxMoveDuration);
                if (null != objToMove)
                {
                    startPosition = objToMove.position;
                    targetPosition = new Vector3(objToMove.position.x + Random.Range(minXMoveDistance, maxXMoveDistance), objToMove.position.y + Random.Range(minYMoveDistance, maxYMoveDistance));
                }
                else if (null != goToMove)
                {
                    startPosition = goToMove.position;
                    targetPosition = new Vector3(goToMove.position.x + Random.Range(minXMoveDistance, maxXMoveDistance),
                    goToMove.position.y,
                    goToMove.position.z + Random.Range(minZMoveDistance, maxZMoveDistance));
                }
            }

            // Progress grows by the frame's share of the leg: with duration 2 and 0.5 s frames the
            // ratio goes 0.25, 0.5, 0.75, 1, and Vector3.Lerp clamps anything past 1 to the
            // target.
            interpolationRatio += Time.deltaTime / duration;
            // The RectTransform is checked first, so when both references are set only objToMove
            // moves.
            if (null != objToMove)
            {
                objToMove.position = Vector3.Lerp(startPosition, targetPosition, interpolationRatio);
            }
            else if (null != goToMove)
            {
                goToMove.position = Vector3.Lerp(startPosition, targetPosition, interpolationRatio);
            }
        }
    }

    public void StartMoving()
    {
        isMoving = true;
    }
    public void StopMoving()
    {
        isMoving = false;
        // With these reset, a later StartMoving runs a full duration again, from the recorded
        // position toward the target already chosen.
        elapsedTime = 0f;
        interpolationRatio = 0f;
        if (null != objToMove)
        {
            startPosition = objToMove.position;
        }
        else if (null != goToMove)
        {
            startPosition = goToMove.position;
        }
    }
}
