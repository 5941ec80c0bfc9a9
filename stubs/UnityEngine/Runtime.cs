// Stand-in for the 2D engine's API (not the engine): Time, Debug, Application, Screen, Cursor, LayerMask,
// GUIUtility and SceneManager/Scene.
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    // A fixed step of 1/60 s a frame, so runs repeat exactly.
    public static class Time
    {
        internal const double Step = 1.0 / 60.0;
        static int frame;
        internal static double timeAsDouble { get { return frame * Step; } }
        public static float time { get { return (float)timeAsDouble; } }
        /// <summary>
        /// Never varies here, since every frame is 1/60 s; in Unity it is the measured time of the
        /// last frame.
        /// </summary>
        public static float deltaTime { get { return (float)Step; } }
        public static int frameCount { get { return frame; } }
        internal static void Advance() { frame++; }
        internal static void Reset() { frame = 0; }
    }

    // Each message is one line on the standard output.
    public static class Debug
    {
        public static void Log(object message) { Console.Out.WriteLine(message); }
        public static void LogWarning(object message) { Console.Out.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.Out.WriteLine("Error: " + message); }
    }

    public static class Application
    {
        internal static string dataRoot = Directory.GetCurrentDirectory();
        internal static string persistentPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".program-data");
        internal static SystemLanguage language = LanguageOfCulture();

        public static string dataPath { get { return Path.Combine(dataRoot, "Assets"); } }
        public static string persistentDataPath { get { return persistentPath; } }
        /// <summary>
        /// Always WindowsPlayer in this stub; Unity reports the platform that is actually running.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.WindowsPlayer; } }
        public static string productName { get { return "Program"; } }
        public static SystemLanguage systemLanguage { get { return language; } }
        // OnApplicationQuit reaches every active script at the end of this frame; then the run ends.
        public static void Quit() { Engine.quitPending = true; }

        static SystemLanguage LanguageOfCulture()
        {
            SystemLanguage l;
            string n = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "iv" ? "English" : CultureInfo.CurrentUICulture.Parent.EnglishName;
            return Enum.TryParse(n.Split(' ')[0], out l) ? l : SystemLanguage.English;
        }
    }

    public static class Screen
    {
        internal static int w = 1366, h = 768;
        static Resolution monitor = new Resolution { width = 1366, height = 768 };
        public static int width { get { return w; } }
        public static int height { get { return h; } }
        public static bool fullScreen { get; set; } = true;
        /// <summary>
        /// Always 1366×768 in this stub; Unity reports the display's actual resolution.
        /// </summary>
        public static Resolution currentResolution { get { return monitor; } }
        public static void SetResolution(int width, int height, bool fullscreen) { w = width; h = height; fullScreen = fullscreen; }
        internal static void Reset() { w = 1366; h = 768; fullScreen = true; }
    }

    public enum CursorMode { Auto = 0 }

    public static class Cursor
    {
        internal static Texture2D texture;
        internal static Vector2 hotspot;
        /// <summary>
        /// cursorMode is ignored, and the texture and hotspot are only stored, not shown.
        /// </summary>
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) { Cursor.texture = texture; Cursor.hotspot = hotspot; }
    }

    public static class LayerMask
    {
        // The project's layers: the engine's built-in ones and those the game names.
        static readonly string[] names = {
            "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "",
            "Interface", "MiniPlan", "MenuOpt", "Map", "Diary", "AboveInterface", "Add_Main", "Add2_Main",
            "Character", "Character2", "Particles", "Particles_scenes", "RendTexture_camera", "Sky", "video_ms1", "video_ms2",
            "video_ms3", "", "", "", "", "", "", "" };
        public static int NameToLayer(string layerName) { return string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(names, layerName); }
    }

    public static class GUIUtility
    {
        public static int hotControl { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal string sceneName;
        public string name { get { return sceneName; } }
    }

    // LoadScene is carried out at the end of the frame through the builder the host registered for that name.
    public static class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene { sceneName = Engine.activeScene }; }
        public static void LoadScene(string sceneName) { Engine.LoadScene(sceneName); }
    }
}
