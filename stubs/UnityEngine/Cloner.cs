// Stand-in for Unity's Instantiate (internal): clones a GameObject hierarchy with its components and
// their serialized field values; references that point inside the original point inside the clone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static Object Clone(Object original, Transform parent)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
            if (source == null) return CloneAsset(original);

            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject clone = CreateShells(source, map);
            clone.name = source.name + "(Clone)";
            foreach (KeyValuePair<object, object> pair in map)
                if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);

            clone.transform.SetParent(parent, false);
            if (clone.activeInHierarchy) Runtime.ActivationChanged(clone, true);
            return (Object)map[original];
        }

        static GameObject CreateShells(GameObject source, Dictionary<object, object> map)
        {
            GameObject go = new GameObject(source.name);
            go.m_ActiveSelf = source.m_ActiveSelf;
            go.layer = source.layer;
            go.tag = source.tag;
            Transform st = source.transform, t = go.transform;
            t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
            map[source] = go;
            map[st] = t;
            foreach (Component c in source.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.m_GameObject = go;
                if (c is Behaviour) ((Behaviour)copy).m_Enabled = ((Behaviour)c).m_Enabled;
                go.m_Components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in st.m_Children)
            {
                GameObject cc = CreateShells(child.gameObject, map);
                Runtime.Unroot(cc);
                cc.transform.SetParentRaw(t);
            }
            return go;
        }

        static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            bool engine = from.GetType().Assembly == typeof(Object).Assembly;
            for (Type type = from.GetType(); type != null && type != typeof(Component) && type != typeof(Behaviour) && type != typeof(MonoBehaviour) && type != typeof(Object) && type != typeof(object); type = type.BaseType)
            {
                bool all = engine || type.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in type.GetFields(Fields))
                    if (!f.IsStatic && (all || Runtime.IsSerialized(f)))
                        f.SetValue(to, CloneValue(f.GetValue(from), map));
            }
        }

        static object CloneValue(object value, Dictionary<object, object> map)
        {
            if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum || value is Delegate) return value;
            object mapped;
            if (map.TryGetValue(value, out mapped)) return mapped;
            if (value is Object) return value;
            Type type = value.GetType();
            if (value is Array)
            {
                Array src = (Array)value;
                Array dst = Array.CreateInstance(type.GetElementType(), src.Length);
                for (int i = 0; i < src.Length; i++) dst.SetValue(CloneValue(src.GetValue(i), map), i);
                return dst;
            }
            if (type.IsGenericType && value is IList)
            {
                IList dst = (IList)Activator.CreateInstance(type);
                foreach (object o in (IList)value) dst.Add(CloneValue(o, map));
                return dst;
            }
            if (type.IsGenericType && value is IDictionary)
            {
                IDictionary dst = (IDictionary)Activator.CreateInstance(type);
                foreach (DictionaryEntry e in (IDictionary)value) dst[e.Key] = CloneValue(e.Value, map);
                return dst;
            }
            if (type.IsValueType || type.IsDefined(typeof(SerializableAttribute), false))
            {
                object copy = type.IsValueType ? value : Activator.CreateInstance(type, true);
                for (Type t = type; t != null && t != typeof(object) && t != typeof(ValueType); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(Fields))
                        if (!f.IsStatic) f.SetValue(copy, CloneValue(f.GetValue(value), map));
                return copy;
            }
            return value;
        }

        static Object CloneAsset(Object original)
        {
            Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            // Every instance field down to System.Object is copied here, whether serialized or
            // not. Unity instead gives an instantiated asset only its serialized fields and leaves
            // the rest at their defaults.
            for (Type t = original.GetType(); t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(Fields))
                    if (!f.IsStatic) f.SetValue(copy, CloneValue(f.GetValue(original), map));
            copy.name = original.name + "(Clone)";
            return copy;
        }
    }
}
