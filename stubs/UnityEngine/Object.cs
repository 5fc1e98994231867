// Stand-in for UnityEngine.Object: identity, name, "destroyed equals null", Instantiate (deep copy of a
// GameObject hierarchy and its components), Destroy (end of frame), DontDestroyOnLoad, FindObjectsOfType.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        static int s_NextId;

        int m_InstanceID;
        string m_Name = "";
        internal bool m_Destroyed;

        public Object()
        {
            m_InstanceID = Interlocked.Increment(ref s_NextId);
        }

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public int GetInstanceID() { return m_InstanceID; }

        public override int GetHashCode() { return m_InstanceID; }

        public override bool Equals(object other)
        {
            if (other != null && !(other is Object)) return false;
            return this == (Object)other;
        }

        public override string ToString()
        {
            return (m_Destroyed ? "null" : name) + " (" + GetType().FullName + ")";
        }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = IsNull(x), yNull = IsNull(y);
            if (xNull || yNull) return xNull && yNull;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) { return !(x == y); }

        public static implicit operator bool(Object exists) { return !IsNull(exists); }

        // Copy of a non-scene object (asset); classes holding mutable collections override this.
        internal virtual Object CloneAsset()
        {
            Object copy = (Object)MemberwiseClone();
            copy.m_InstanceID = Interlocked.Increment(ref s_NextId);
            return copy;
        }

        public static Object Instantiate(Object original) { return Cloner.Instantiate(original); }

        public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Instantiate(original); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            EngineLoop.QueueDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }

        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsNull(obj)) return;
            EngineLoop.DestroyNow(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component) go = ((Component)target).gameObject;
            if (go == null) return;
            if (go.transform.parent != null)
            {
                Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
                return;
            }
            go.m_DontDestroyOnLoad = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            Object[] all = FindObjectsOfType(typeof(T));
            T[] result = new T[all.Length];
            Array.Copy(all, result, all.Length);
            return result;
        }

        static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (Transform root in EngineLoop.Roots)
            {
                foreach (Transform t in root.GetComponentsInChildren<Transform>(false))
                {
                    if (type == typeof(GameObject))
                    {
                        found.Add(t.gameObject);
                        continue;
                    }
                    foreach (Component c in t.gameObject.m_Components)
                    {
                        if (type.IsInstanceOfType(c) && (!(c is Behaviour) || ((Behaviour)c).enabled)) found.Add(c);
                    }
                }
            }
            return found.ToArray();
        }
    }

    // Instantiate: copies the GameObject hierarchy, then the components' fields. Scripts (types outside the
    // UnityEngine namespaces) copy their serialized fields (public, or [SerializeField], not [NonSerialized]);
    // engine components copy every field. References to objects inside the copied hierarchy point to the
    // copies; arrays, lists and [Serializable] classes are copied; delegates are not.
    static class Cloner
    {
        static readonly Dictionary<Type, List<FieldInfo>> s_FieldCache = new Dictionary<Type, List<FieldInfo>>();
        static readonly MethodInfo s_MemberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        // The copy of a scene or prefab object is a new scene root at the original's world position.
        internal static Object Instantiate(Object original)
        {
            if (ReferenceEquals(original, null) || original.m_Destroyed)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject srcGo = original as GameObject;
            Component srcComp = original as Component;
            if (srcComp != null) srcGo = srcComp.gameObject;
            if (srcGo == null)
            {
                Object copy = original.CloneAsset();
                copy.m_Destroyed = false;
                copy.name = original.name + "(Clone)";
                return copy;
            }

            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject dst = CopyTree(srcGo, null, map);
            dst.name = srcGo.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component) CopyFields((Component)pair.Key, (Component)pair.Value, map);
            }

            Transform t = dst.transform;
            t.m_LocalPosition = srcGo.transform.position;
            t.m_LocalRotation = srcGo.transform.rotation;
            EngineLoop.AddRoot(t);

            foreach (Object o in map.Values)
            {
                if (o is Component) EngineLoop.Register((Component)o);
            }
            if (dst.activeInHierarchy && !dst.IsAsset) EngineLoop.ActivateTree(dst);
            return srcComp != null ? map[srcComp] : dst;
        }

        static GameObject CopyTree(GameObject src, Transform dstParent, Dictionary<Object, Object> map)
        {
            GameObject dst = new GameObject(src.name, false, src.transform.GetType());
            dst.m_ActiveSelf = src.m_ActiveSelf;
            dst.tag = src.tag;
            dst.layer = src.layer;
            map[src] = dst;
            foreach (Component c in src.m_Components)
            {
                if (c.m_Destroyed) continue;
                if (c is Transform)
                {
                    map[c] = dst.transform;
                    continue;
                }
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.m_GameObject = dst;
                dst.m_Components.Add(copy);
                map[c] = copy;
            }
            Transform t = dst.transform;
            Transform s = src.transform;
            t.m_LocalPosition = s.m_LocalPosition;
            t.m_LocalRotation = s.m_LocalRotation;
            t.m_LocalScale = s.m_LocalScale;
            if (dstParent != null)
            {
                t.m_Parent = dstParent;
                dstParent.m_Children.Add(t);
            }
            foreach (Transform child in s.m_Children)
            {
                if (!child.m_Destroyed) CopyTree(child.gameObject, t, map);
            }
            return dst;
        }

        static bool IsEngineType(Type t)
        {
            string ns = t.Namespace;
            return ns != null && (ns == "UnityEngine" || ns.StartsWith("UnityEngine.", StringComparison.Ordinal));
        }

        static List<FieldInfo> FieldsOf(Type type)
        {
            lock (s_FieldCache)
            {
                List<FieldInfo> list;
                if (s_FieldCache.TryGetValue(type, out list)) return list;
                list = new List<FieldInfo>();
                for (Type t = type; t != null && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                {
                    if (t == typeof(Transform) || t == typeof(MonoBehaviour)) continue;
                    bool engine = IsEngineType(t);
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                        if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) && !engine) continue;
                        if (!engine && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                        if (!engine && !IsSerializableType(f.FieldType)) continue;
                        list.Add(f);
                    }
                }
                s_FieldCache[type] = list;
                return list;
            }
        }

        static bool IsSerializableType(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && IsSerializableType(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableType(t.GetGenericArguments()[0]);
            if (t.IsValueType && IsEngineType(t)) return true;
            return !t.IsAbstract && !t.IsInterface && !t.IsGenericType && IsMarkedSerializable(t) && !typeof(Delegate).IsAssignableFrom(t);
        }

        static bool IsMarkedSerializable(Type t) { return t.IsDefined(typeof(SerializableAttribute), false); }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            Behaviour b = src as Behaviour;
            if (b != null) ((Behaviour)dst).m_Enabled = b.m_Enabled;
            foreach (FieldInfo f in FieldsOf(src.GetType()))
            {
                f.SetValue(dst, CopyValue(f.GetValue(src), map, 0));
            }
        }

        static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
        {
            if (value == null || value is string || value is Delegate) return value;
            Object uo = value as Object;
            if (uo != null)
            {
                Object mapped;
                return map.TryGetValue(uo, out mapped) ? mapped : value;
            }
            Type t = value.GetType();
            if (t.IsPrimitive || t.IsEnum || depth > 8) return value;
            Array arr = value as Array;
            if (arr != null)
            {
                if (arr.Rank != 1) return arr.Clone();
                Array copy = Array.CreateInstance(t.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) copy.SetValue(CopyValue(arr.GetValue(i), map, depth + 1), i);
                return copy;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList src = (IList)value;
                IList copy = (IList)Activator.CreateInstance(t);
                foreach (object item in src) copy.Add(CopyValue(item, map, depth + 1));
                return copy;
            }
            IDictionary dict = value as IDictionary;
            if (dict != null)
            {
                IDictionary copy = (IDictionary)Activator.CreateInstance(t);
                foreach (DictionaryEntry e in dict) copy[CopyValue(e.Key, map, depth + 1)] = CopyValue(e.Value, map, depth + 1);
                return copy;
            }
            if (IsMarkedSerializable(t) && (!t.IsValueType || !IsEngineType(t)))
            {
                object copy = s_MemberwiseClone.Invoke(value, null);
                for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
                {
                    foreach (FieldInfo f in bt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.FieldType.IsPrimitive || f.FieldType.IsEnum || f.FieldType == typeof(string)) continue;
                        f.SetValue(copy, CopyValue(f.GetValue(copy), map, depth + 1));
                    }
                }
                return copy;
            }
            return value;
        }
    }
}
