// Stand-in for Unity's PlayerPrefs: floats kept in a file of key=value lines.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
    public static class PlayerPrefs {
        static string file = "PlayerPrefs.txt";
        static Dictionary<string, float> prefs;

        /// <summary>The file, in the working directory unless the host points it elsewhere.</summary>
        public static string path { get => file; set { file = value; prefs = null; } }

        static Dictionary<string, float> Prefs => prefs ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(p => p[0], p => float.Parse(p[1], CultureInfo.InvariantCulture))
            : new Dictionary<string, float>();

        public static float GetFloat(string key, float defaultValue) => Prefs.TryGetValue(key, out var value) ? value : defaultValue;

        public static void SetFloat(string key, float value) => Prefs[key] = value;

        public static void Save() =>
            File.WriteAllLines(file, Prefs.Select(p => p.Key + "=" + p.Value.ToString("R", CultureInfo.InvariantCulture)));
    }
}
