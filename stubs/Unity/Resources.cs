// Stand-in for Unity's Resources: loads plain-text prefabs from Resources/<name>.prefab next to the running assembly.
// File format, one statement a line ('#' starts a comment line):
//   gameobject <name>
//   component <TypeName> [field=value ...]      (value: int, float, bool, string, enum; "quoted" for spaces)
// The result is a GameObject asset outside the scene; Instantiate makes a live copy. Anything else (sounds) is null.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> _cache = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            Object found;
            if (_cache.TryGetValue(path, out found) && found) return found;
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
            if (!File.Exists(file)) return null;
            // Errors in the prefab file throw InvalidDataException from Load, as do Enum.Parse and
            // Convert.ChangeType on a bad value; Unity's Resources.Load returns null for an asset
            // it cannot find rather than throwing.
            found = ReadPrefab(file);
            _cache[path] = found;
            return found;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object o = Load(path);
            return o != null && systemTypeInstance.IsInstanceOfType(o) ? o : null;
        }

        internal static void ClearCache() { _cache.Clear(); }

        static GameObject ReadPrefab(string file)
        {
            GameObject go = null;
            string[] lines = File.ReadAllLines(file);
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                List<string> words = Split(line);
                string where = file + ":" + (n + 1) + ": ";
                if (words[0] == "gameobject")
                {
                    if (go != null) throw new InvalidDataException(where + "one gameobject per prefab");
                    go = new GameObject(line.Substring("gameobject".Length).Trim(), false);
                }
                else if (words[0] == "component" && words.Count > 1)
                {
                    if (go == null) throw new InvalidDataException(where + "component before gameobject");
                    Type type = FindType(words[1]);
                    if (type == null || !typeof(Component).IsAssignableFrom(type)) throw new InvalidDataException(where + "unknown component type " + words[1]);
                    Component c = go.AddComponent(type);
                    for (int i = 2; i < words.Count; i++) SetMember(c, words[i], where);
                }
                else throw new InvalidDataException(where + "cannot read '" + line + "'");
            }
            if (go == null) throw new InvalidDataException(file + ": no gameobject");
            return go;
        }

        static List<string> Split(string line)
        {
            var words = new List<string>();
            int i = 0;
            while (i < line.Length)
            {
                if (char.IsWhiteSpace(line[i])) { i++; continue; }
                var word = new System.Text.StringBuilder();
                bool quoted = false;
                while (i < line.Length && (quoted || !char.IsWhiteSpace(line[i])))
                {
                    if (line[i] == '"') quoted = !quoted;
                    else word.Append(line[i]);
                    i++;
                }
                words.Add(word.ToString());
            }
            return words;
        }

        static Type FindType(string name)
        {
            var assemblies = new List<Assembly> { typeof(Resources).Assembly };
            assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies());
            foreach (Assembly asm in assemblies)
            {
                Type t = asm.GetType(name) ?? asm.GetType("UnityEngine." + name);
                if (t != null) return t;
            }
            return null;
        }

        static void SetMember(Component c, string assignment, string where)
        {
            int eq = assignment.IndexOf('=');
            if (eq <= 0) throw new InvalidDataException(where + "expected field=value, got " + assignment);
            string name = assignment.Substring(0, eq), text = assignment.Substring(eq + 1);
            // Only public instance fields and writable public properties can be set, by exact
            // name; Unity's serialized prefab data covers public fields and private
            // [SerializeField] fields, but not properties.
            FieldInfo f = c.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public);
            PropertyInfo p = f == null ? c.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public) : null;
            Type type = f != null ? f.FieldType : p != null && p.CanWrite ? p.PropertyType : null;
            if (type == null) throw new InvalidDataException(where + c.GetType().Name + " has no public field " + name);
            object value;
            if (type == typeof(string)) value = text;
            else if (type == typeof(bool)) value = text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
            else if (type.IsEnum) value = Enum.Parse(type, text);
            else value = Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            if (f != null) f.SetValue(c, value); else p.SetValue(c, value);
        }
    }
}
