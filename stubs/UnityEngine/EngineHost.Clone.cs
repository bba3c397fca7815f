// Stand-in for Unity's Instantiate and prefab serialization: clones GameObject trees, copies serialized fields, fills placeholder prefabs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public static partial class EngineHost
    {
        sealed class RefEq : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) => ReferenceEquals(a, b);
            public int GetHashCode(object o) => RuntimeHelpers.GetHashCode(o);
        }

        internal static Object Clone(Object original, Transform parent, bool worldSpace, Vector3? pos, Quaternion? rot)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                if (original is ScriptableObject so)
                {
                    var copy = ScriptableObject.CreateInstance(so.GetType());
                    CopySerialized(so, copy, new Dictionary<object, object>(new RefEq()));
                    copy.name = so.name + "(Clone)";
                    return copy;
                }
                return original.CloneAsset();
            }
            var map = new Dictionary<object, object>(new RefEq());
            var root = CloneTree(srcGo, map);
            foreach (var pair in map.ToArray())
                if (pair.Key is Component src && !(src is Transform)) CopyComponent(src, (Component)pair.Value, map);
            foreach (var pair in map) if (pair.Value is Component c) c.OnCloned();
            root.name = srcGo.name + "(Clone)";
            if (pos.HasValue)
            {
                if (parent != null) root.transform.SetParentRaw(parent);
                root.transform.position = pos.Value; root.transform.rotation = rot ?? Quaternion.identity;
            }
            else if (parent != null)
            {
                if (worldSpace) { Vector3 p = srcGo.transform.position; Quaternion r = srcGo.transform.rotation; root.transform.SetParentRaw(parent); root.transform.position = p; root.transform.rotation = r; }
                else root.transform.SetParentRaw(parent);
            }
            if (parent == null || !parent.gameObject.isPrefab) SetPrefab(root, false);
            ActivateTree(root);
            return original is Component oc ? (Object)map[oc] : root;
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            var go = new GameObject(src.name, true, src.transform is RectTransform)
            {
                tag = src.tag, layer = src.layer, isPlaceholder = src.isPlaceholder, placeholderDepth = src.placeholderDepth, hideFlags = src.hideFlags
            };
            go.SetActiveRaw(src.activeSelf);
            map[src] = go;
            var st = src.transform; var t = go.transform;
            map[st] = t;
            t.CopyFrom(st);
            if (st is RectTransform sr && t is RectTransform tr) { tr.anchorMin = sr.anchorMin; tr.anchorMax = sr.anchorMax; tr.sizeDelta = sr.sizeDelta; tr.pivot = sr.pivot; }
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.gameObject = go;
                go.components.Add(nc);
                map[c] = nc;
            }
            foreach (var ch in st.children)
            {
                var cg = CloneTree(ch.gameObject, map);
                cg.transform._parent = t; t.children.Add(cg.transform);
            }
            return go;
        }

        static bool IsStandIn(Type t) => t.Assembly == typeof(Object).Assembly;

        static void CopyComponent(Component src, Component dst, Dictionary<object, object> map)
        {
            if (src is Behaviour sb) ((Behaviour)dst).SetEnabledRaw(sb.enabled);
            CopySerialized(src, dst, map);
        }

        static readonly object Skip = new object();

        // Copies the fields Unity would serialize (public or [SerializeField]); stand-in engine types copy their whole state.
        static void CopySerialized(object src, object dst, Dictionary<object, object> map)
        {
            for (var t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                bool all = IsStandIn(t);
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsLiteral || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    if (!all && !IsSerialized(f)) continue;
                    var v = CopyValue(f.GetValue(src), map, 0, all);
                    if (v != Skip) f.SetValue(dst, v);
                }
            }
        }

        internal static bool IsSerialized(FieldInfo f) =>
            !f.IsStatic && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && !typeof(Delegate).IsAssignableFrom(f.FieldType);

        // Unity's rules: engine objects are referenced (remapped inside the cloned tree), arrays/lists and [Serializable]
        // classes and structs are copied, other classes are not serialized (the clone keeps what its constructor made).
        static object CopyValue(object v, Dictionary<object, object> map, int depth, bool standIn)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case string _: return v;
                case Delegate _: return standIn ? v : Skip;
            }
            var type = v.GetType();
            // A struct not marked [Serializable] is copied as it stands here, while Unity does not
            // serialize such a field, so a Unity clone would keep the struct's default value.
            if (type.IsValueType && (type.IsPrimitive || type.IsEnum || !type.IsSerializable || IsStandIn(type) || (type.Namespace ?? "").StartsWith("System"))) return v;
            if (depth > 8) return Skip;
            if (v is Array arr)
            {
                var na = Array.CreateInstance(type.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) { var x = CopyValue(arr.GetValue(i), map, depth + 1, standIn); na.SetValue(x == Skip ? null : x, i); }
                return na;
            }
            if (v is IList list && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Activator.CreateInstance(type);
                foreach (var x in list) { var c = CopyValue(x, map, depth + 1, standIn); nl.Add(c == Skip ? null : c); }
                return nl;
            }
            bool hasCtor = type.IsValueType || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
            bool bcl = type.Namespace != null && type.Namespace.StartsWith("System");
            if (!hasCtor || bcl || !(type.IsSerializable || standIn)) return standIn ? v : Skip;
            var copy = Activator.CreateInstance(type, true);
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && IsSerialized(f)) { var x = CopyValue(f.GetValue(v), map, depth + 1, false); if (x != Skip) f.SetValue(copy, x); }
            return copy;
        }

        // ---- placeholder prefabs ----
        // Components the game only adds itself, which no prefab holds: a blank prefab (or its clone) asked for one has none.
        public static readonly HashSet<Type> NotInPrefabs = new HashSet<Type>();

        internal static GameObject NewPlaceholder(string name, int depth)
        {
            return new GameObject(name, true, true) { isPlaceholder = true, placeholderDepth = depth };
        }

        // A prefab's serialized references would be wired in the editor; a blank object of the field's type stands in.
        internal static void FillPlaceholderFields(Component c, int depth)
        {
            if (depth >= 3) return;
            for (var t = c.GetType(); t != null && t != typeof(MonoBehaviour) && !IsStandIn(t); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || !IsSerialized(f)) continue;
                    var ft = f.FieldType;
                    try
                    {
                        if (typeof(Object).IsAssignableFrom(ft))
                        {
                            // An unassigned reference field gets a blank object in this stub,
                            // whereas Unity leaves it null.
                            if ((Object)f.GetValue(c) == null) { var blank = BlankOf(ft, f.Name, c.gameObject, depth); if (blank != null) f.SetValue(c, blank); }
                        }
                        else if (ft.IsArray && typeof(Object).IsAssignableFrom(ft.GetElementType()) && f.GetValue(c) == null)
                            f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                        else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && f.GetValue(c) == null)
                            f.SetValue(c, Activator.CreateInstance(ft));
                    }
                    catch (Exception e) { Debug.LogWarning("placeholder field " + t.Name + "." + f.Name + ": " + e.Message); }
                }
        }

        internal static Object BlankOf(Type ft, string name, GameObject owner, int depth)
        {
            if (ft.IsAbstract && ft != typeof(Object)) return null;
            if (ft == typeof(GameObject) || ft == typeof(Object) || typeof(Component).IsAssignableFrom(ft))
            {
                var child = NewPlaceholder(name, depth + 1);
                // A field named as a prefab holds an asset (kept out of the scene); other references are objects under the owner.
                bool asset = name.IndexOf("prefab", StringComparison.OrdinalIgnoreCase) >= 0;
                if (owner != null && !asset) { child.transform._parent = owner.transform; owner.transform.children.Add(child.transform); SetPrefab(child, owner.isPrefab); }
                if (ft == typeof(GameObject) || ft == typeof(Object)) return child;
                return child.AddComponent(ft);
            }
            if (typeof(ScriptableObject).IsAssignableFrom(ft)) { var so = ScriptableObject.CreateInstance(ft); so.name = name; return so; }
            if (ft.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null) return null;
            var o = (Object)Activator.CreateInstance(ft, true);
            o.name = name;
            return o;
        }
    }
}
