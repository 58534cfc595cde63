// Stand-in for Unity's PlayerPrefs: values kept in a text file (env GAME_PREFS, else PlayerPrefs.txt in the
// working folder), loaded on first use and again when the path changes, written on every change.
// One entry a line: kind<TAB>key<TAB>value, kind being int, float or string; \ tab CR LF are escaped as \\ \t \r \n.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> _values;
        static string _path;

        static string CurrentPath()
        {
            string p = Environment.GetEnvironmentVariable("GAME_PREFS");
            if (string.IsNullOrEmpty(p)) p = "PlayerPrefs.txt";
            return Path.GetFullPath(p);
        }

        static Dictionary<string, object> Values()
        {
            string p = CurrentPath();
            if (_values == null || p != _path) Load(p);
            return _values;
        }

        static void Load(string path)
        {
            _path = path;
            _values = new Dictionary<string, object>();
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3) continue;
                string key = Unescape(parts[1]), text = Unescape(parts[2]);
                switch (parts[0])
                {
                    // A malformed int or float entry makes Parse throw a FormatException out of
                    // whichever Get, Set, HasKey or Delete call loaded the file; Unity's
                    // PlayerPrefs calls do not fail this way on stored data.
                    case "int": _values[key] = int.Parse(text, CultureInfo.InvariantCulture); break;
                    case "float": _values[key] = float.Parse(text, CultureInfo.InvariantCulture); break;
                    case "string": _values[key] = text; break;
                }
            }
        }

        static void Write()
        {
            var sb = new StringBuilder();
            var keys = new List<string>(_values.Keys);
            keys.Sort(StringComparer.Ordinal);
            foreach (string key in keys)
            {
                object v = _values[key];
                string kind = v is int ? "int" : v is float ? "float" : "string";
                string text = v is float ? ((float)v).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);
                sb.Append(kind).Append('\t').Append(Escape(key)).Append('\t').Append(Escape(text)).Append('\n');
            }
            string dir = Path.GetDirectoryName(_path);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(_path, sb.ToString());
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c != '\\' || i + 1 >= s.Length) { sb.Append(c); continue; }
                char n = s[++i];
                sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
            }
            return sb.ToString();
        }

        static void Set(string key, object value)
        {
            Values()[key] = value;
            Write();
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            object v;
            return Values().TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
        }

        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue)
        {
            object v;
            return Values().TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
        }

        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue)
        {
            object v;
            return Values().TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
        }

        public static bool HasKey(string key) { return Values().ContainsKey(key); }

        public static void DeleteKey(string key)
        {
            if (Values().Remove(key)) Write();
        }

        public static void DeleteAll()
        {
            Values().Clear();
            Write();
        }

        public static void Save()
        {
            Values();
            Write();
        }

        // PlayerLoop.Reset: forget the values so the next use reads the file again.
        internal static void Unload()
        {
            _values = null;
            _path = null;
        }
    }
}
