// Stand-in for UnityEngine.JsonUtility and PlayerPrefs, plus the reader that applies prefab/asset settings files (small JSON reader/writer).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static string ToJson(object obj) => ToJson(obj, false);
        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null) return "";
            return Json.Write(JsonFields.ToData(obj, 0), prettyPrint);
        }
        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));
        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return null;
            var data = Json.Parse(json);
            // Any type is created, MonoBehaviour included, even through a non-public constructor.
            // Unity's FromJson throws for MonoBehaviour and ScriptableObject types and expects
            // FromJsonOverwrite for them.
            var obj = typeof(ScriptableObject).IsAssignableFrom(type) ? ScriptableObject.CreateInstance(type) : Activator.CreateInstance(type, true);
            JsonFields.Fill(obj, data);
            return obj;
        }
        public static void FromJsonOverwrite(string json, object target) => JsonFields.Fill(target, Json.Parse(json));
    }

    internal static class JsonFields
    {
        static IEnumerable<FieldInfo> Fields(Type type)
        {
            var list = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
                list.InsertRange(0, t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(EngineHost.IsSerialized));
            return list;
        }

        internal static object ToData(object v, int depth)
        {
            switch (v)
            {
                case null: case string _: case bool _: case float _: return v;
                case Enum e: return (double)System.Convert.ToInt64(e);
                // A UnityEngine.Object reference is written as its bare instance ID number,
                // whereas Unity's JsonUtility writes an object holding an instanceID field.
                case Object o: return (double)o.GetInstanceID();
            }
            var type = v.GetType();
            if (type.IsPrimitive || v is decimal) return System.Convert.ToDouble(v);
            if (v is IList list && depth > 0) { var l = new List<object>(); foreach (var x in list) l.Add(ToData(x, depth + 1)); return l; }
            var d = new Dictionary<string, object>();
            if (depth <= 10) foreach (var f in Fields(type)) d[f.Name] = ToData(f.GetValue(v), depth + 1);
            return d;
        }

        // Sets fields (and, for non-serialized holders such as protobuf messages, properties) from a JSON object.
        internal static void Fill(object target, object data)
        {
            if (!(data is Dictionary<string, object> obj)) return;
            var type = target.GetType();
            foreach (var kv in obj)
            {
                // Falls back to any field of that name, serialized or not, so a key can set fields
                // that Unity's JsonUtility would leave untouched.
                var f = Fields(type).FirstOrDefault(x => x.Name == kv.Key)
                        ?? type.GetField(kv.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) { f.SetValue(target, Convert(kv.Value, f.FieldType, f.GetValue(target))); continue; }
                // Writable properties are set too, and an unmatched key logs a warning. Unity's
                // JsonUtility ignores properties and skips unknown keys silently.
                var p = type.GetProperty(kv.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (p != null && p.CanWrite) p.SetValue(target, Convert(kv.Value, p.PropertyType, p.CanRead ? p.GetValue(target) : null));
                else Debug.LogWarning("settings: " + type.Name + " has no field '" + kv.Key + "'");
            }
        }

        static object Convert(object d, Type t, object existing)
        {
            var inv = System.Globalization.CultureInfo.InvariantCulture;
            if (d == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(string)) return d is string s ? s : Json.Write(d, false);
            if (t.IsEnum) return d is string es ? Enum.Parse(t, es, true) : Enum.ToObject(t, System.Convert.ToInt64(d));
            if (t == typeof(bool)) return d is bool b ? b : d is string bs ? bool.Parse(bs) : System.Convert.ToDouble(d) != 0;
            if (t.IsPrimitive || t == typeof(decimal)) return System.Convert.ChangeType(d is string ns ? double.Parse(ns, inv) : d, t, inv);
            if (typeof(Object).IsAssignableFrom(t)) return existing;
            var items = d as List<object> ?? new List<object>();
            if (t.IsArray)
            {
                var et = t.GetElementType(); var arr = Array.CreateInstance(et, items.Count);
                for (int i = 0; i < arr.Length; i++) arr.SetValue(Convert(items[i], et, null), i);
                return arr;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(t); var et = t.GetGenericArguments()[0];
                foreach (var x in items) list.Add(Convert(x, et, null));
                return list;
            }
            if (t == typeof(Color) && d is Dictionary<string, object> c)
                return new Color(Num(c, "r"), Num(c, "g"), Num(c, "b"), c.ContainsKey("a") ? Num(c, "a") : 1);
            object obj = existing ?? Activator.CreateInstance(t, true);
            Fill(obj, d);
            return obj;
        }
        static float Num(Dictionary<string, object> d, string k) => d.TryGetValue(k, out var v) && v != null ? (float)System.Convert.ToDouble(v) : 0;

        internal static void Apply(object target, string json) => Fill(target, Json.Parse(json));

        // Prefab settings: { "ComponentTypeName": { "field": value, ... }, ... }; each component is added to the prefab.
        internal static void ApplyPrefab(GameObject go, string json)
        {
            if (!(Json.Parse(json) is Dictionary<string, object> data)) return;
            foreach (string typeName in data.Keys)
            {
                var type = FindType(typeName);
                if (type == null) { Debug.LogWarning("prefab settings: no component type '" + typeName + "'"); continue; }
                var c = type == typeof(GameObject) ? null : go.GetComponent(type);
                if (c != null) Fill(c, data[typeName]);
            }
        }

        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        internal static Type FindType(string name)
        {
            lock (types)
            {
                if (types.TryGetValue(name, out var t)) return t;
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] all;
                    try { all = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { all = e.Types.Where(x => x != null).ToArray(); }
                    t = all.FirstOrDefault(x => typeof(Component).IsAssignableFrom(x) && (x.FullName == name || x.Name == name));
                    if (t != null) break;
                }
                return types[name] = t;
            }
        }
    }

    // Stored as JSON in <persistentDataPath>/PlayerPrefs.json, written on every change.
    public class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string File_ => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        internal static void Load()
        {
            lock (values)
            {
                values.Clear();
                if (!File.Exists(File_)) return;
                if (!(Json.Parse(File.ReadAllText(File_)) is Dictionary<string, object> data)) return;
                foreach (var kv in data)
                {
                    var e = (Dictionary<string, object>)kv.Value; string t = (string)e["t"];
                    values[kv.Key] = t == "i" ? (object)System.Convert.ToInt32(e["v"]) : t == "f" ? (object)System.Convert.ToSingle(e["v"]) : (string)e["v"];
                }
            }
        }
        static void Write()
        {
            var data = new Dictionary<string, object>();
            foreach (var kv in values)
                data[kv.Key] = new Dictionary<string, object> { ["t"] = kv.Value is int ? "i" : kv.Value is float ? "f" : "s", ["v"] = kv.Value is string str ? str : (object)System.Convert.ToDouble(kv.Value) };
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(File_, Json.Write(data, true));
        }
        /// <summary>
        /// Every Set rewrites the whole file at once. Unity keeps changes in memory until Save is
        /// called or the player quits.
        /// </summary>
        static void Set(string key, object v) { lock (values) { values[key] = v; Write(); } }
        static T Get<T>(string key, T def) { lock (values) return values.TryGetValue(key, out var v) && v is T t ? t : def; }

        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static int GetInt(string key) => Get(key, 0);
        public static int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0) => Get(key, defaultValue);
        public static string GetString(string key) => Get(key, "");
        public static string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public static bool HasKey(string key) { lock (values) return values.ContainsKey(key); }
        public static void DeleteKey(string key) { lock (values) if (values.Remove(key)) Write(); }
        public static void DeleteAll() { lock (values) { values.Clear(); Write(); } }
        public static void Save() { lock (values) Write(); }
    }

    // Minimal JSON: objects -> Dictionary<string, object>, arrays -> List<object>, numbers -> double, plus string/bool/null.
    internal static class Json
    {
        internal static object Parse(string text) { int i = 0; var v = Value(text, ref i); return v; }

        static void Ws(string s, ref int i) { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; }
        static object Value(string s, ref int i)
        {
            Ws(s, ref i);
            if (i >= s.Length) throw new FormatException("unexpected end of JSON");
            char c = s[i];
            if (c == '{')
            {
                var d = new Dictionary<string, object>(); i++; Ws(s, ref i);
                if (s[i] == '}') { i++; return d; }
                while (true)
                {
                    Ws(s, ref i); string k = Str(s, ref i); Ws(s, ref i);
                    if (s[i++] != ':') throw new FormatException("':' expected at " + i);
                    d[k] = Value(s, ref i); Ws(s, ref i);
                    if (s[i] == ',') { i++; continue; }
                    if (s[i++] == '}') return d;
                    throw new FormatException("',' or '}' expected at " + i);
                }
            }
            if (c == '[')
            {
                var l = new List<object>(); i++; Ws(s, ref i);
                if (s[i] == ']') { i++; return l; }
                while (true)
                {
                    l.Add(Value(s, ref i)); Ws(s, ref i);
                    if (s[i] == ',') { i++; continue; }
                    if (s[i++] == ']') return l;
                    throw new FormatException("',' or ']' expected at " + i);
                }
            }
            if (c == '"') return Str(s, ref i);
            if (s.Length - i >= 4 && string.CompareOrdinal(s, i, "true", 0, 4) == 0) { i += 4; return true; }
            if (s.Length - i >= 5 && string.CompareOrdinal(s, i, "false", 0, 5) == 0) { i += 5; return false; }
            if (s.Length - i >= 4 && string.CompareOrdinal(s, i, "null", 0, 4) == 0) { i += 4; return null; }
            int st = i;
            while (i < s.Length && "+-0123456789.eE".IndexOf(s[i]) >= 0) i++;
            if (st == i) throw new FormatException("unexpected '" + c + "' at " + i);
            return double.Parse(s.Substring(st, i - st), System.Globalization.CultureInfo.InvariantCulture);
        }
        static string Str(string s, ref int i)
        {
            if (s[i] != '"') throw new FormatException("string expected at " + i);
            var sb = new System.Text.StringBuilder(); i++;
            while (s[i] != '"')
            {
                char c = s[i++];
                if (c != '\\') { sb.Append(c); continue; }
                char e = s[i++];
                switch (e)
                {
                    case 'n': sb.Append('\n'); break;
                    case 't': sb.Append('\t'); break;
                    case 'r': sb.Append('\r'); break;
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'u': sb.Append((char)System.Convert.ToInt32(s.Substring(i, 4), 16)); i += 4; break;
                    default: sb.Append(e); break;
                }
            }
            i++;
            return sb.ToString();
        }

        internal static string Write(object v, bool pretty) { var sb = new System.Text.StringBuilder(); Write(sb, v, pretty, 0); return sb.ToString(); }
        static void Write(System.Text.StringBuilder sb, object v, bool pretty, int indent)
        {
            string nl = pretty ? "\n" + new string(' ', (indent + 1) * 4) : "", end = pretty ? "\n" + new string(' ', indent * 4) : "";
            switch (v)
            {
                case null: sb.Append("null"); break;
                case bool b: sb.Append(b ? "true" : "false"); break;
                case string s:
                    sb.Append('"');
                    foreach (char c in s)
                        switch (c)
                        {
                            case '"': sb.Append("\\\""); break;
                            case '\\': sb.Append("\\\\"); break;
                            case '\n': sb.Append("\\n"); break;
                            case '\r': sb.Append("\\r"); break;
                            case '\t': sb.Append("\\t"); break;
                            default: if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4")); else sb.Append(c); break;
                        }
                    sb.Append('"'); break;
                case Dictionary<string, object> d:
                    sb.Append('{'); int n = 0;
                    foreach (var kv in d) { sb.Append(n++ > 0 ? "," : "").Append(nl); Write(sb, kv.Key, pretty, indent + 1); sb.Append(pretty ? ": " : ":"); Write(sb, kv.Value, pretty, indent + 1); }
                    sb.Append(n > 0 ? end : "").Append('}'); break;
                case List<object> l:
                    sb.Append('['); int m = 0;
                    foreach (var x in l) { sb.Append(m++ > 0 ? "," : "").Append(nl); Write(sb, x, pretty, indent + 1); }
                    sb.Append(m > 0 ? end : "").Append(']'); break;
                case float f: sb.Append(f.ToString("R", System.Globalization.CultureInfo.InvariantCulture)); break;
                default: sb.Append(System.Convert.ToDouble(v).ToString("R", System.Globalization.CultureInfo.InvariantCulture)); break;
            }
        }
    }
}
