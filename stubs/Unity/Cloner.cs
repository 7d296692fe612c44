// Stand-in for Unity's Object.Instantiate: a deep copy of a game object hierarchy named
// "name(Clone)". Each component is made anew and gets the state Unity would serialize: the engine
// components' own state, and a script's public fields of serializable types. References into the
// copied hierarchy point at the copies; runtime UnityEvent listeners and delegates are not copied.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Instantiate(Object original, Transform parent)
        {
            var srcGo = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var pairs = new List<(Component from, Component to)>();
            var clone = CloneTree(srcGo, null, map, pairs);
            clone.name = srcGo.name + "(Clone)";
            foreach (var (from, to) in pairs)
            {
                CopyFields(from, to, map);
            }
            if (parent != null)
            {
                clone.transform.m_Parent = parent;
                parent.m_Children.Add(clone.transform);
            }
            else
            {
                Engine.AddRoot(clone);
            }
            Engine.ActivateTree(clone);
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            var go = GameObject.CreateNode(src.name, parent, src.m_Placeholder, src.transform is RectTransform);
            go.m_ActiveSelf = src.m_ActiveSelf;
            map[src] = go;
            map[src.transform] = go.transform;
            pairs.Add((src.transform, go.transform));
            foreach (var c in src.m_Components)
            {
                if (c is Transform)
                {
                    continue;
                }
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.m_GameObject = go;
                go.m_Components.Add(n);
                map[c] = n;
                pairs.Add((c, n));
            }
            foreach (var child in src.transform.m_Children)
            {
                CloneTree(child.m_GameObject, go.transform, map, pairs);
            }
            return go;
        }

        static readonly Assembly s_Engine = typeof(Object).Assembly;
        static readonly Dictionary<Type, List<FieldInfo>> s_Fields = new Dictionary<Type, List<FieldInfo>>();

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            foreach (var f in FieldsOf(from.GetType()))
            {
                f.SetValue(to, Remap(f.GetValue(from), map));
            }
        }

        // The fields Unity would serialize.
        static List<FieldInfo> FieldsOf(Type type)
        {
            if (s_Fields.TryGetValue(type, out var list))
            {
                return list;
            }
            list = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(Component); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType) || typeof(UnityEventBase).IsAssignableFrom(f.FieldType))
                    {
                        continue;
                    }
                    // Unity also copies private fields marked SerializeField, which this stub
                    // skips because only public script fields pass this test.
                    if (t.Assembly == s_Engine || (f.IsPublic && Serializable(f.FieldType)))
                    {
                        list.Add(f);
                    }
                }
            }
            s_Fields[type] = list;
            return list;
        }

        static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || (t.IsValueType && t.Assembly == s_Engine))
            {
                return true;
            }
            if (t.IsArray)
            {
                return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && Serializable(t.GetElementType());
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var e = t.GetGenericArguments()[0];
                return !e.IsArray && Serializable(e);
            }
            // Unity serializes fields of custom classes and structs marked Serializable and copies
            // them into the clone; here they give false, so the clone keeps whatever its
            // constructor set.
            return false;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o)
            {
                return map.TryGetValue(o, out var m) ? m : o;
            }
            if (value is Array a)
            {
                var copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++)
                {
                    copy.SetValue(Remap(a.GetValue(i), map), i);
                }
                return copy;
            }
            if (value is IList l && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (var e in l)
                {
                    copy.Add(Remap(e, map));
                }
                return copy;
            }
            return value;
        }
    }
}
