// Stand-in for UnityEngine.AI.NavMeshAgent: it keeps its destination; nothing navigates.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination { get; set; }

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }
    }
}
