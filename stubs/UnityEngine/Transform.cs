// Stand-in for UnityEngine.Transform and RectTransform: local and world placement through parents.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum Space
    {
        World,
        Self
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        private Quaternion localRotationValue = Quaternion.identity;

        internal Transform()
        {
        }

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        // Kept as a unit quaternion, as Unity keeps it: a raw quaternion set here is normalised.
        public Quaternion localRotation
        {
            get { return localRotationValue; }
            set
            {
                float norm = (float)System.Math.Sqrt(value.x * value.x + value.y * value.y + value.z * value.z + value.w * value.w);
                localRotationValue = new Quaternion(value.x / norm, value.y / norm, value.z / norm, value.w / norm);
            }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        public Vector3 position
        {
            get { return null == parentTransform ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = null == parentTransform ? value : parentTransform.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return null == parentTransform ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = null == parentTransform ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        /// <summary>
        /// Unity takes lossyScale from the whole world matrix, so a rotated parent with uneven
        /// scale changes it; this stub only multiplies scales axis by axis.
        /// </summary>
        public Vector3 lossyScale => null == parentTransform ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);
        /// <summary>
        /// Unity also lets eulerAngles be set; here it is read-only.
        /// </summary>
        public Vector3 eulerAngles => rotation.eulerAngles;
        public Vector3 up => rotation * Vector3.up;
        public int childCount => children.Count;

        public void SetParent(Transform newParent)
        {
            SetParent(newParent, true);
        }

        // By default the world position, rotation and scale stay as they were.
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 oldPosition = position;
            Quaternion oldRotation = rotation;
            Vector3 oldScale = lossyScale;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays)
            {
                position = oldPosition;
                rotation = oldRotation;
                Vector3 parentScale = null == newParent ? Vector3.one : newParent.lossyScale;
                localScale = new Vector3(oldScale.x / parentScale.x, oldScale.y / parentScale.y, oldScale.z / parentScale.z);
            }
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            return position + rotation * Vector3.Scale(lossyScale, point);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 local = Quaternion.Inverse(rotation) * (point - position);
            Vector3 scale = lossyScale;
            return new Vector3(local.x / scale.x, local.y / scale.y, local.z / scale.z);
        }

        public void Translate(Vector3 translation, Space relativeTo = Space.Self)
        {
            position += Space.Self == relativeTo ? rotation * translation : translation;
        }

        public void Translate(float x, float y, float z, Space relativeTo = Space.Self)
        {
            Translate(new Vector3(x, y, z), relativeTo);
        }

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
        {
            if (Space.Self == relativeTo)
            {
                localRotation = localRotation * Quaternion.Euler(eulers);
            }
            else
            {
                rotation = Quaternion.Euler(eulers) * rotation;
            }
        }

        public void LookAt(Transform target)
        {
            LookAt(target.position);
        }

        // Turns forward toward the point with world up kept up (no roll).
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 direction = (worldPosition - position).normalized;
            if (0f < direction.sqrMagnitude)
            {
                rotation = Quaternion.Euler(-Mathf.Asin(direction.y) * Mathf.Rad2Deg, Mathf.Atan2(direction.x, direction.z) * Mathf.Rad2Deg, 0f);
            }
        }

        // Direct children only.
        public Transform Find(string name)
        {
            // Unity's Find also accepts a path such as "A/B" to reach deeper descendants; this
            // stub compares the whole string with direct children's names only, so a path finds
            // nothing.
            return children.FirstOrDefault(child => child.name == name);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }
    }

    public class RectTransform : Transform
    {
    }
}
