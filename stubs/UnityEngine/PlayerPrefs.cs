// A stand-in for the Unity engine: saved values, kept as key=value lines in playerprefs.txt in the
// working directory, so they survive a restart as on a device.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string file = "playerprefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= !File.Exists(file) ? new Dictionary<string, int>()
            : File.ReadAllLines(file).Where(line => line.Contains('=')).Select(line => line.Split('='))
                .ToDictionary(pair => pair[0].Trim(), pair => int.Parse(pair[1]));

        public static int GetInt(string key) => Values.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            File.WriteAllLines(file, Values.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, int>();
            File.Delete(file);
        }
    }
}
