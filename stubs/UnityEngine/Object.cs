// Part of the Unity engine stand-in: the base of every engine object (null semantics of destroyed
// objects, Destroy, Instantiate, DontDestroyOnLoad, FindObjectOfType).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int ms_nextId = 1;
        internal bool m_destroyed;
        internal int m_id = ms_nextId++;
        string m_name = "";

        public string name
        {
            get { return GetName(); }
            set { SetName(value); }
        }
        internal virtual string GetName() { return m_name; }
        internal virtual void SetName(string v) { m_name = v; }

        public int GetInstanceID() { return m_id; }

        internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return o is Object ? this == (Object)o : (o == null && m_destroyed); }
        public override int GetHashCode() { return m_id; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            EngineHost.QueueDestroy(obj, t);
        }
        public static void DestroyObject(Object obj) { Destroy(obj, 0f); }
        public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        /// <summary>
        /// allowDestroyingAssets is ignored here. Unity refuses to destroy assets unless it is
        /// true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { EngineHost.DestroyNow(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component) go = ((Component)target).gameObject;
            // This stub marks the root of the hierarchy. Unity applies DontDestroyOnLoad only to
            // root objects and warns when it is given a child.
            if (go != null) go.transform.root.gameObject.m_dontDestroy = true;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            Object[] all = FindObjectsOfType(typeof(T));
            T[] r = new T[all.Length];
            for (int i = 0; i < all.Length; i++) r[i] = (T)all[i];
            return r;
        }
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> r = new List<Object>();
            foreach (GameObject go in EngineHost.AllObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) r.Add(go);
                foreach (Component c in go.m_components)
                    if (type.IsInstanceOfType(c)) r.Add(c);
            }
            return r.ToArray();
        }

        public static Object Instantiate(Object original)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject) return CloneTree((GameObject)original);
            if (original is Component)
            {
                Component c = (Component)original;
                GameObject copy = CloneTree(c.gameObject);
                int idx = c.gameObject.m_components.IndexOf(c);
                return copy.m_components[idx];
            }
            // This is a shallow copy, so reference fields still point at the original's objects.
            // Unity copies ScriptableObjects and other assets through serialization.
            Object o = (Object)original.MemberwiseClone();
            o.m_id = ms_nextId++;
            o.m_name = original.name + "(Clone)";
            return o;
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object o = Instantiate(original);
            Transform t = o is GameObject ? ((GameObject)o).transform : o is Component ? ((Component)o).transform : null;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return o;
        }
        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        // A copy of a hierarchy made in code: objects and components copied field by field, references
        // to objects inside the copied hierarchy pointed at the copies.
        static GameObject CloneTree(GameObject src)
        {
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<KeyValuePair<Component, Component>> comps = new List<KeyValuePair<Component, Component>>();
            GameObject root = CopyObjects(src, null, map, comps);
            root.m_name = src.name + "(Clone)";
            foreach (KeyValuePair<Component, Component> kv in comps)
                RepointFields(kv.Value, map);
            root.OnActiveChanged(false, root.activeInHierarchy);
            return root;
        }

        static GameObject CopyObjects(GameObject src, Transform parent, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> comps)
        {
            GameObject go = new GameObject(src.name);
            go.tag = src.tag;
            go.layer = src.layer;
            go.m_activeSelf = src.m_activeSelf;
            Transform t = go.transform;
            if (parent != null) { t.m_parent = parent; parent.m_children.Add(t); }
            t.m_localPosition = src.transform.m_localPosition;
            t.m_localRotation = src.transform.m_localRotation;
            t.m_localScale = src.transform.m_localScale;
            map[src] = go;
            map[src.transform] = t;
            foreach (Component c in src.m_components)
            {
                if (c is Transform) continue;
                // Every field is copied here, including private and non-serialized ones, and plain
                // reference objects are shared with the original. Unity's Instantiate goes through
                // serialization, so non-serialized fields get their initial values and
                // serializable class instances are copied deeply.
                Component copy = (Component)c.MemberwiseClone();
                copy.m_id = ms_nextId++;
                copy.m_gameObject = go;
                copy.m_awoken = false;
                copy.ResetCopy();
                go.m_components.Add(copy);
                EngineHost.Register(copy);
                map[c] = copy;
                comps.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            foreach (Transform child in src.transform.m_children)
                CopyObjects(child.gameObject, t, map, comps);
            return go;
        }

        static void RepointFields(object obj, Dictionary<object, object> map)
        {
            for (Type ty = obj.GetType(); ty != null && ty != typeof(Object); ty = ty.BaseType)
            {
                foreach (FieldInfo f in ty.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.FieldType.IsValueType) continue;
                    if (f.DeclaringType.Assembly == typeof(Object).Assembly && f.Name.StartsWith("m_")) continue;
                    object v = f.GetValue(obj);
                    if (v == null) continue;
                    object nv = MapValue(v, map);
                    if (!ReferenceEquals(nv, v)) f.SetValue(obj, nv);
                }
            }
        }

        static object MapValue(object v, Dictionary<object, object> map)
        {
            object mapped;
            if (map.TryGetValue(v, out mapped)) return mapped;
            if (v is Array)
            {
                Array a = (Array)((Array)v).Clone();
                if (a.Rank == 1 && !a.GetType().GetElementType().IsValueType)
                    for (int i = 0; i < a.Length; i++)
                    {
                        object e = a.GetValue(i);
                        if (e != null) a.SetValue(MapValue(e, map), i);
                    }
                return a;
            }
            Type t = v.GetType();
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList l = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)v) l.Add(e == null ? null : MapValue(e, map));
                return l;
            }
            return v;
        }
    }
}
