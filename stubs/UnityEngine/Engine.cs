// The host side of the stand-in: what the Unity editor and player do around the scripts. The
// example and the tests call these in place of a running Unity; scripts never do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

        // What Application.OpenURL and Application.Quit were asked for.
        public static List<string> OpenedURLs { get; } = new List<string>();
        public static bool IsQuitRequested { get; internal set; }

        // One frame: FixedUpdate (none while timeScale is 0, as in Unity), Update, coroutines,
        // LateUpdate, then end-of-frame coroutines.
        public static void Step(float seconds)
        {
            SceneManager.CompletePendingLoad();
            Time.frameCount++;
            // All of each step's scaled time goes to deltaTime; Unity caps deltaTime at
            // Time.maximumDeltaTime, and this stub does not.
            Time.deltaTime = seconds * Time.timeScale;
            Time.fixedUnscaledDeltaTime = seconds;
            Time.scaledTime += Time.deltaTime;
            Time.realTime += seconds;
            Input.BeginFrame();
            if (0f != Time.timeScale)
            {
                // FixedUpdate runs exactly once per step here, whereas Unity runs it zero or more
                // times per frame to keep a fixed time step.
                Run("FixedUpdate");
            }
            Run("Update");
            Resume(false);
            Run("LateUpdate");
            Resume(true);
            Input.EndFrame();
        }

        public static void Reset()
        {
            DestroyAll();
            SceneManager.Reset(new string[0]);
            SceneManager.ClearListeners();
            Time.timeScale = 1f;
            Time.deltaTime = 0f;
            Time.fixedUnscaledDeltaTime = 0f;
            Time.frameCount = 0;
            Time.scaledTime = 0;
            Time.realTime = 0;
            Input.Reset();
            PlayerPrefs.DeleteAll();
            Application.targetFrameRate = -1;
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;
            QualitySettings.vSyncCount = 1;
            RenderSettings.fog = false;
            RenderSettings.skybox = null;
            AudioListener.volume = 1f;
            OpenedURLs.Clear();
            IsQuitRequested = false;
        }

        // Sets a serialized field as the inspector or a scene file would. Arrays, lists and
        // [Serializable] structs can be given as arrays and anonymous objects with the same field names.
        public static void Set(Object target, string field, object value)
        {
            FieldInfo info = SerializedFields.FindField(target.GetType(), field);
            info.SetValue(target, SerializedFields.Convert(value, info.FieldType));
        }

        // The build list; the first scene becomes the active one.
        public static void Scenes(params string[] names)
        {
            SceneManager.Reset(names);
        }

        internal static void DestroyAll()
        {
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.isActiveAndEnabled))
            {
                // Scripts get OnDisable here but never OnDestroy, which Unity sends to each
                // awakened script when its object is destroyed; the cleared objects and components
                // are only flagged as destroyed.
                Send(behaviour, "OnDisable");
            }
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                go.components.ForEach(component => component.destroyed = true);
            }
            objects.Clear();
            coroutines.Clear();
        }

        internal static void ChangeActivation(GameObject root, bool isActive)
        {
            foreach (GameObject go in Hierarchy(root).ToList())
            {
                foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().ToList())
                {
                    if (isActive)
                    {
                        Wake(behaviour);
                    }
                    else
                    {
                        if (behaviour.enabled)
                        {
                            Send(behaviour, "OnDisable");
                        }
                        coroutines.ForEach(c => c.isDone |= c.owner == behaviour);
                    }
                }
            }
        }

        private static IEnumerable<GameObject> Hierarchy(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToList())
            {
                if (child.gameObject.activeSelf)
                {
                    foreach (GameObject descendant in Hierarchy(child.gameObject))
                    {
                        yield return descendant;
                    }
                }
            }
        }

        internal static void Wake(MonoBehaviour behaviour)
        {
            if (!behaviour.isAwake)
            {
                behaviour.isAwake = true;
                Send(behaviour, "Awake");
            }
            if (behaviour.isActiveAndEnabled)
            {
                Send(behaviour, "OnEnable");
            }
        }

        private static List<MonoBehaviour> Behaviours()
        {
            return objects.SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();
        }

        private static void Run(string message)
        {
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                // Each script's Start runs just before its own first message, so it can come after
                // another script's FixedUpdate or Update in the same frame; Unity runs the pending
                // Start calls before the frame's updates.
                if (behaviour.isActiveAndEnabled && !behaviour.destroyed && !behaviour.isStarted)
                {
                    behaviour.isStarted = true;
                    // A Start that returns IEnumerator only builds the enumerator here, so none of
                    // its body runs; Unity would run it as a coroutine.
                    Send(behaviour, "Start");
                }
                if (behaviour.isActiveAndEnabled && !behaviour.destroyed)
                {
                    Send(behaviour, message);
                }
            }
        }

        internal static void SendMessage(GameObject go, string name, object value, bool hasValue)
        {
            bool isReceived = false;
            foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (null != FindMethod(behaviour.GetType(), name, hasValue))
                {
                    isReceived = true;
                    Call(behaviour, name, value, hasValue);
                }
            }
            if (!isReceived)
            {
                Debug.LogError("SendMessage " + name + " has no receiver!");
            }
        }

        internal static void Send(MonoBehaviour behaviour, string name)
        {
            Call(behaviour, name, null, false);
        }

        // An exception in a script is logged and the frame goes on, as in Unity.
        internal static object Call(MonoBehaviour behaviour, string name, object value, bool hasValue)
        {
            MethodInfo method = FindMethod(behaviour.GetType(), name, hasValue);
            try
            {
                return method?.Invoke(behaviour, 0 == method.GetParameters().Length ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
                return null;
            }
        }

        // The most-derived class that declares the name wins, private methods included.
        private static MethodInfo FindMethod(Type type, string name, bool hasValue)
        {
            if (!methods.TryGetValue((type, name, hasValue), out MethodInfo found))
            {
                for (Type t = type; null == found && typeof(MonoBehaviour) != t; t = t.BaseType)
                {
                    MethodInfo[] declared = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        .Where(m => m.Name == name && 1 >= m.GetParameters().Length).ToArray();
                    found = declared.FirstOrDefault(m => m.GetParameters().Length == (hasValue ? 1 : 0)) ?? declared.FirstOrDefault();
                }
                methods[(type, name, hasValue)] = found;
            }
            return found;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Advance(coroutine);
            return coroutine;
        }

        private static void Advance(Coroutine coroutine)
        {
            try
            {
                coroutine.isDone |= !coroutine.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                coroutine.isDone = true;
            }
            object current = coroutine.isDone ? null : coroutine.routine.Current;
            coroutine.yieldFrame = Time.frameCount;
            coroutine.resumeTime = current is WaitForSeconds wait ? Time.scaledTime + wait.seconds
                : current is WaitForSecondsRealtime realtimeWait ? Time.realTime + realtimeWait.seconds : 0;
        }

        private static void Resume(bool isEndOfFrame)
        {
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (!coroutine.isDone && IsReady(coroutine, isEndOfFrame))
                {
                    Advance(coroutine);
                }
            }
            coroutines.RemoveAll(c => c.isDone);
        }

        // null or a number waits one frame; WaitForSeconds counts game time, the realtime wait real time.
        private static bool IsReady(Coroutine coroutine, bool isEndOfFrame)
        {
            object current = coroutine.routine.Current;
            if (current is WaitForEndOfFrame)
            {
                return isEndOfFrame;
            }
            if (isEndOfFrame || coroutine.yieldFrame >= Time.frameCount)
            {
                return false;
            }
            if (current is WaitForSeconds)
            {
                return coroutine.resumeTime <= Time.scaledTime;
            }
            if (current is WaitForSecondsRealtime)
            {
                return coroutine.resumeTime <= Time.realTime;
            }
            return !(current is Coroutine inner) || inner.isDone;
        }
    }
}
