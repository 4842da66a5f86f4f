/*
 * Steers the NavMeshAgent on this object toward a target transform, sending the target's position
 * again every frame so a moving target is followed; ChangeTarget takes effect on the next Update.
 */
using UnityEngine;
using UnityEngine.AI;


public class HH_NavMeshAgentManager : MonoBehaviour
{
    [SerializeField]
    Transform target;

    NavMeshAgent agent;

    void OnEnable()
    {
        agent = GetComponent<NavMeshAgent>();
    }

    // Update is called once per frame
    void Update()
    {
        agent.SetDestination(target.position);
    }

    public void ChangeTarget(Transform newTarget)
    {
        target = newTarget;
    }
}
