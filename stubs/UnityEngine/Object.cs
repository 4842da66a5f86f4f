// Stand-in for UnityEngine.Object: the base of everything the engine owns.
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        private string objectName = "";
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        // An unset or destroyed reference tests false, as `if (obj)` does in Unity.
        public static implicit operator bool(Object obj)
        {
            return null != obj && !obj.destroyed;
        }

        // Components on active objects only.
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components).OfType<T>().ToArray();
        }
    }
}
