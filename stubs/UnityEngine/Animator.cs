// Stand-in for UnityEngine.Animator and the animation assets it refers to: it keeps parameters
// and settings, and animates nothing.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public float speed { get; set; } = 1f;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public Avatar avatar { get; set; }

        /// <summary>
        /// Lists only the names given to SetBool or SetFloat, unlike Unity, which lists the
        /// parameters of the controller.
        /// </summary>
        public AnimatorControllerParameter[] parameters => values.Keys.Select(key => new AnimatorControllerParameter { name = key }).ToArray();

        public void SetBool(string name, bool value) => values[name] = value;
        public bool GetBool(string name) => values.TryGetValue(name, out object value) && value is bool b && b;
        public void SetFloat(string name, float value) => values[name] = value;
        public float GetFloat(string name) => values.TryGetValue(name, out object value) && value is float f ? f : 0f;
    }

    public class AnimatorControllerParameter
    {
        public string name;
    }

    public class Animation : Behaviour
    {
    }

    public class RuntimeAnimatorController : Object
    {
    }

    public class Avatar : Object
    {
    }
}
