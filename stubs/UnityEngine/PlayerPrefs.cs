// Part of the Unity engine stand-in: PlayerPrefs kept in a file under persistentDataPath
// (one "type<TAB>key<TAB>value" line each, key and value escaped), read on first use, written on
// each change and on Save.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, object> ms_values;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath ?? "", FileName); } }

        internal static void Unload() { ms_values = null; }

        static Dictionary<string, object> Values
        {
            get
            {
                if (ms_values != null) return ms_values;
                ms_values = new Dictionary<string, object>();
                if (!string.IsNullOrEmpty(Application.persistentDataPath) && File.Exists(FilePath))
                {
                    foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
                    {
                        string[] p = line.Split('\t');
                        if (p.Length != 3) continue;
                        string key = Uri.UnescapeDataString(p[1]), v = Uri.UnescapeDataString(p[2]);
                        if (p[0] == "i") ms_values[key] = int.Parse(v, CultureInfo.InvariantCulture);
                        else if (p[0] == "f") ms_values[key] = float.Parse(v, CultureInfo.InvariantCulture);
                        else ms_values[key] = v;
                    }
                }
                return ms_values;
            }
        }

        public static void Save()
        {
            if (string.IsNullOrEmpty(Application.persistentDataPath)) return;
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in Values)
            {
                string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string v = Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                sb.Append(type).Append('\t').Append(Uri.EscapeDataString(kv.Key)).Append('\t').Append(Uri.EscapeDataString(v)).Append('\n');
            }
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, sb.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// Every change rewrites the whole file. Unity keeps changes in memory and writes them only
        /// on Save or when the application quits.
        /// </summary>
        static void Set(string key, object v) { Values[key] = v; Save(); }
        static object Get(string key) { object v; return Values.TryGetValue(key, out v) ? v : null; }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { object v = Get(key); return v is int ? (int)v : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { object v = Get(key); return v is float ? (float)v : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { object v = Get(key); return v is string ? (string)v : defaultValue; }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
    }
}
