// Stand-in for UnityEngine physics: colliders as world boxes for ray tests, Rigidbody velocity.
// Trigger and collision messages are sent by the host, as the physics engine would.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public class Collision
    {
        public Collision(Collider collider)
        {
            this.collider = collider;
        }

        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform => null == collider ? null : collider.transform;
    }

    public class Rigidbody : Component
    {
        // Unity's default fixed time step; the mass is 1.
        private const float fixedDeltaTime = 0.02f;

        public Vector3 velocity { get; set; }
        public bool isKinematic { get; set; }
        public bool freezeRotation { get; set; }

        public void AddForce(Vector3 force)
        {
            // Velocity changes here at once, even on a kinematic body, where Unity ignores added
            // forces.
            velocity += force * fixedDeltaTime;
        }

        public void AddForce(float x, float y, float z)
        {
            AddForce(new Vector3(x, y, z));
        }
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            return Cast(origin, direction, float.PositiveInfinity, out hitInfo);
        }

        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
        {
            return Cast(start, end - start, (end - start).magnitude, out hitInfo);
        }

        // The nearest box the ray enters; a box the ray starts inside is not hit.
        private static bool Cast(Vector3 origin, Vector3 direction, float maxDistance, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            Vector3 dir = direction.normalized;
            float nearest = maxDistance;
            // Boxes are axis-aligned, ignoring rotation, and any collider other than a BoxCollider
            // counts as a unit box on its object's position; Unity tests each collider's real,
            // rotated shape.
            foreach (Collider collider in Engine.objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components).OfType<Collider>())
            {
                BoxCollider box = collider as BoxCollider;
                Vector3 scale = collider.transform.lossyScale;
                Vector3 center = collider.transform.position + Vector3.Scale(null == box ? Vector3.zero : box.center, scale);
                Vector3 half = Vector3.Scale(null == box ? Vector3.one : box.size, scale) / 2f;
                float enter = 0f;
                float exit = float.PositiveInfinity;
                bool isInside = true;
                for (int axis = 0; axis < 3; axis++)
                {
                    float o = Pick(origin, axis), d = Pick(dir, axis), min = Pick(center, axis) - Math.Abs(Pick(half, axis)), max = Pick(center, axis) + Math.Abs(Pick(half, axis));
                    isInside &= min < o && o < max;
                    if (0f == d)
                    {
                        exit = o < min || o > max ? -1f : exit;
                        continue;
                    }
                    float t1 = (min - o) / d, t2 = (max - o) / d;
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (!isInside && enter <= exit && enter <= nearest)
                {
                    nearest = enter;
                    hitInfo = new RaycastHit { collider = collider, point = origin + dir * enter, distance = enter };
                }
            }
            return null != hitInfo.collider;
        }

        private static float Pick(Vector3 v, int axis)
        {
            return 0 == axis ? v.x : 1 == axis ? v.y : v.z;
        }
    }
}
