// Stand-in for Unity's engine (UnityEngine): PlayerPrefs, kept in memory; the host loads/saves/prints them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            prefs[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            prefs[key] = value;
        }

        public static void SetString(string key, string value)
        {
            prefs[key] = value;
        }

        public static void DeleteAll()
        {
            prefs.Clear();
        }

        /// <summary>
        /// Print, LoadFile and SaveFile have no counterpart in Unity's PlayerPrefs.
        /// </summary>
        public static void Print()
        {
            foreach (KeyValuePair<string, object> p in prefs.OrderBy(p => p.Key, StringComparer.Ordinal))
            {
                Console.WriteLine("[PlayerPrefs] " + p.Key + " = " + Convert.ToString(p.Value, CultureInfo.InvariantCulture));
            }
        }

        // One "<int|float|string> <key> <value>" line per key, key and value URI-escaped.
        public static void LoadFile(string path)
        {
            prefs.Clear();
            if (!File.Exists(path))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                string[] p = line.Split(' ');
                if (p.Length == 3)
                {
                    string value = Uri.UnescapeDataString(p[2]);
                    prefs[Uri.UnescapeDataString(p[1])] = p[0] == "int" ? int.Parse(value, CultureInfo.InvariantCulture)
                        : p[0] == "float" ? float.Parse(value, CultureInfo.InvariantCulture) : (object)value;
                }
            }
        }

        public static void SaveFile(string path)
        {
            File.WriteAllLines(path, prefs.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p =>
                (p.Value is int ? "int " : p.Value is float ? "float " : "string ") + Uri.EscapeDataString(p.Key) + " "
                + Uri.EscapeDataString(Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
        }
    }
}
