// Stand-in for UnityEngine.Application, Cursor, QualitySettings, RenderSettings and AudioListener:
// plain values that the host can read back. Engine.Reset puts them back to these defaults.
namespace UnityEngine
{
    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;
        public static string version => "1.0";

        // Recorded for the host (Engine.OpenedURLs); no browser opens here.
        public static void OpenURL(string url)
        {
            Engine.OpenedURLs.Add(url);
            Debug.Log("OpenURL: " + url);
        }

        public static void Quit()
        {
            Engine.IsQuitRequested = true;
        }
    }

    public enum CursorLockMode
    {
        None,
        Locked,
        Confined
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
        public static CursorLockMode lockState { get; set; }
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }

    public static class RenderSettings
    {
        public static bool fog { get; set; }
        public static Material skybox { get; set; }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }
}
