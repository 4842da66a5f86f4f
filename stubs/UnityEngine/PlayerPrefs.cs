// Stand-in for UnityEngine.PlayerPrefs: saved settings, kept in memory for the run.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();

        // A missing key, or one saved as another type, reads 0, the given float default (0f) or "".
        public static int GetInt(string key) => values.TryGetValue(key, out object value) && value is int i ? i : 0;
        public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out object value) && value is float f ? f : defaultValue;
        public static string GetString(string key) => values.TryGetValue(key, out object value) && value is string s ? s : "";
    }
}
