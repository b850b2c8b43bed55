// Stand-in for the Unity engine's Time, Random, PlayerPrefs and the device (Screen, SystemInfo,
// Input.gyro, Application.OpenURL): Unity and the phone can't run here. The host sets the screen and
// the gyroscope; what would be opened is written to the output.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;

        /// <summary>The frame's step times timeScale, fixed when the frame starts.</summary>
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed) => generator = new System.Random(seed);

        /// <summary>The int form leaves out max.</summary>
        public static int Range(int min, int max) => max > min ? generator.Next(min, max) : min;

        /// <summary>The float form takes both ends in.</summary>
        public static float Range(float min, float max) => min + (max - min) * (generator.Next(0, 1 << 24) / (float)((1 << 24) - 1));
    }

    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
    }

    public static class SystemInfo
    {
        public static bool supportsGyroscope = true;
    }

    public class Gyroscope
    {
        public bool enabled;
        public Quaternion attitude = Quaternion.identity;
    }

    public static class Input
    {
        public static readonly Gyroscope gyro = new Gyroscope();
    }

    public static class Application
    {
        public static void OpenURL(string url) => Engine.log("opened: " + url);
    }

    /// <summary>
    /// Kept in the file that PLAYERPREFS_FILE names (default playerprefs.txt in the working folder),
    /// one "key=value" a line, so the next start sees them.
    /// </summary>
    public static class PlayerPrefs
    {
        static string loaded_file;
        static Dictionary<string, float> values;

        static Dictionary<string, float> current()
        {
            string file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
            if (string.IsNullOrEmpty(file)) file = "playerprefs.txt";
            if (values == null || file != loaded_file)
            {
                loaded_file = file;
                values = new Dictionary<string, float>();
                if (File.Exists(file))
                    foreach (string line in File.ReadAllLines(file))
                    {
                        int split = line.LastIndexOf('=');
                        if (split > 0) values[line.Substring(0, split)] = float.Parse(line.Substring(split + 1), CultureInfo.InvariantCulture);
                    }
            }
            return values;
        }

        public static bool HasKey(string key) => current().ContainsKey(key);

        public static float GetFloat(string key) => current().TryGetValue(key, out float value) ? value : 0f;

        public static void SetFloat(string key, float value)
        {
            current()[key] = value;
            File.WriteAllLines(loaded_file, values.Select(pair => pair.Key + "=" + pair.Value.ToString("R", CultureInfo.InvariantCulture)));
        }
    }
}
