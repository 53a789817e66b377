// Stand-in for Unity's Application and Debug: levels by index, the store page and the log, printed.
namespace UnityEngine {
    public static class Application {
        /// <summary>True: the stand-in plays scenes as the editor's play mode does.</summary>
        public static bool isEditor => true;
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName => Engine.LevelName(loadedLevel);

        /// <summary>Loads the level at the end of the frame.</summary>
        public static void LoadLevel(int index) => Engine.pendingLevel = index;

        public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);
    }

    public static class Debug {
        public static void Log(object message) => System.Console.WriteLine(message);
    }
}
