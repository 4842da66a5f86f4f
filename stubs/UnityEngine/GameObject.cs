// Stand-in for UnityEngine.GameObject: components, hierarchy activation, look-ups and SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool isActiveSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public Transform transform { get; private set; }
        public GameObject gameObject => this;
        public string tag { get; set; } = "Untagged";
        public bool activeSelf => isActiveSelf;
        public bool activeInHierarchy => isActiveSelf && (null == transform.parent || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool wasActive = activeInHierarchy;
            isActiveSelf = value;
            if (wasActive != activeInHierarchy)
            {
                Engine.ChangeActivation(this, value);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (null == GetComponent(required.type))
                {
                    AddComponent(required.type);
                }
            }

            Component component = (Component)Activator.CreateInstance(type, true);
            SerializedFields.Fill(component);
            component.gameObject = this;
            if (component is Transform replacement)
            {
                // A RectTransform takes the place of the plain Transform, as in Unity.
                replacement.SetParent(transform.parent, false);
                replacement.children.AddRange(transform.children);
                replacement.children.ForEach(child => child.parentTransform = replacement);
                transform.parent?.children.Remove(transform);
                components.Remove(transform);
                transform = replacement;
            }
            components.Add(component);
            if (component is MonoBehaviour behaviour && activeInHierarchy)
            {
                Engine.Wake(behaviour);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; null != t; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (null != found)
                {
                    return found;
                }
            }
            return default(T);
        }

        // The object itself and its descendants at every depth, skipping inactive objects.
        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            Collect(this, found);
            return found.ToArray();
        }

        private static void Collect<T>(GameObject go, List<T> found)
        {
            if (go.activeInHierarchy)
            {
                found.AddRange(go.components.OfType<T>());
                foreach (Transform child in go.transform.children)
                {
                    Collect(child.gameObject, found);
                }
            }
        }

        public void SendMessage(string methodName)
        {
            Engine.SendMessage(this, methodName, null, false);
        }

        public void SendMessage(string methodName, object value)
        {
            Engine.SendMessage(this, methodName, value, true);
        }

        public static GameObject Find(string name)
        {
            // Names are matched whole; Unity also takes a path with '/' and walks the hierarchy by
            // it.
            return Engine.objects.FirstOrDefault(go => go.activeInHierarchy && go.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            return Engine.objects.FirstOrDefault(go => go.activeInHierarchy && go.tag == tag);
        }
    }
}
