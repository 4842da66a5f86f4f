// Stand-in for UnityEngine.Input (the legacy input manager) and KeyCode. The host presses keys
// and buttons, sets axes and types text; the next Engine.Step turns that into this frame's state.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Space = 32,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        End = 279,
        PageUp = 280,
        PageDown = 281
    }

    public static class Input
    {
        private static HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
        private static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        private static HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> keysNext = new HashSet<KeyCode>();
        private static HashSet<string> buttonsHeld = new HashSet<string>();
        private static HashSet<string> buttonsDown = new HashSet<string>();
        private static readonly HashSet<string> buttonsNext = new HashSet<string>();
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        private static string typed = "";

        public static string inputString { get; private set; } = "";
        public static bool anyKey => 0 < keysHeld.Count || 0 < buttonsHeld.Count;

        public static bool GetKey(KeyCode key) => keysHeld.Contains(key);
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
        public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);
        /// <summary>
        /// An unknown button name gives false here; Unity throws for a button that is not set up in
        /// the input manager.
        /// </summary>
        public static bool GetButtonDown(string buttonName) => buttonsDown.Contains(buttonName);

        public static float GetAxis(string axisName)
        {
            // An axis never set gives 0 here, while Unity throws for an axis that is not set up;
            // the value comes back exactly as set, with no smoothing.
            return axes.TryGetValue(axisName, out float value) ? value : 0f;
        }

        // Host side: what the player holds, moves and types before the next Engine.Step.
        public static void SetKey(KeyCode key, bool held)
        {
            if (held)
            {
                keysNext.Add(key);
            }
            else
            {
                keysNext.Remove(key);
            }
        }

        public static void SetButton(string buttonName, bool held)
        {
            if (held)
            {
                buttonsNext.Add(buttonName);
            }
            else
            {
                buttonsNext.Remove(buttonName);
            }
        }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        public static void Type(string text)
        {
            typed += text;
        }

        internal static void BeginFrame()
        {
            keysDown = new HashSet<KeyCode>(keysNext.Except(keysHeld));
            keysUp = new HashSet<KeyCode>(keysHeld.Except(keysNext));
            keysHeld = new HashSet<KeyCode>(keysNext);
            buttonsDown = new HashSet<string>(buttonsNext.Except(buttonsHeld));
            buttonsHeld = new HashSet<string>(buttonsNext);
            inputString = typed;
            typed = "";
        }

        // Edges and typed text hold for one frame only.
        internal static void EndFrame()
        {
            keysDown.Clear();
            keysUp.Clear();
            buttonsDown.Clear();
            inputString = "";
        }

        internal static void Reset()
        {
            EndFrame();
            keysHeld.Clear();
            keysNext.Clear();
            buttonsHeld.Clear();
            buttonsNext.Clear();
            axes.Clear();
            typed = "";
        }
    }
}
