// Stand-in for Unity's engine (UnityEngine): Object (null semantics, Destroy, Instantiate, FindObjectOfType).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        public override bool Equals(object other)
        {
            // Equality here is by reference only, so a destroyed object does not equal null. In
            // Unity, Equals follows the == rules.
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            if (!IsNull(obj))
            {
                Host.Destroy(obj, t);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).transform.root.gameObject.keep = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Clone(original, false, Vector3.zero, Quaternion.identity);
        }

        public static Object Instantiate(Object original)
        {
            return Clone(original, false, Vector3.zero, Quaternion.identity);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Clone(original, true, position, rotation);
        }

        public static Object FindObjectOfType(Type type)
        {
            return FindObjectsOfType(type).FirstOrDefault();
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            // Only components are searched, so asking for GameObject finds nothing here, while
            // Unity returns matching game objects.
            return Host.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components)
                .Where(type.IsInstanceOfType).ToArray();
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
        }

        static Object Clone(Object original, bool place, Vector3 position, Quaternion rotation)
        {
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            if (src == null)
            {
                Object copy = (Object)original.MemberwiseClone();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            GameObject root = CopyTree(src, null, map);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component c && !(c is Transform))
                {
                    for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    {
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            // Every instance field, private ones included, is copied onto a copy
                            // whose constructor and initializers never ran. Unity copies only
                            // serialized fields and constructs the new component normally.
                            f.SetValue(pair.Value, Remap(f.GetValue(c), map));
                        }
                    }
                }
            }
            root.name = src.name + "(Clone)";
            root.transform.position = place ? position : src.transform.position;
            root.transform.rotation = place ? rotation : src.transform.rotation;
            Host.Changed(root, false);
            return map[original];
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.name);
            g.tag = src.tag;
            g.active = src.active;
            if (src.transform.GetType() != typeof(Transform))
            {
                g.AddComponent(src.transform.GetType());
            }
            Transform t = g.transform;
            t.localPosition = src.transform.localPosition;
            t.localRotation = src.transform.localRotation;
            t.localScale = src.transform.localScale;
            t.Attach(parent);
            map[src] = g;
            map[src.transform] = t;
            foreach (Component c in src.components)
            {
                if (!(c is Transform))
                {
                    var n = (Component)RuntimeHelpers.GetUninitializedObject(c.GetType());
                    n.gameObject = g;
                    g.components.Add(n);
                    map[c] = n;
                }
            }
            foreach (Transform child in src.transform.children)
            {
                CopyTree(child.gameObject, t, map);
            }
            return g;
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o)
            {
                return map.TryGetValue(o, out Object n) ? n : o;
            }
            Type type = v?.GetType();
            if (v is Array a && typeof(Object).IsAssignableFrom(type.GetElementType()))
            {
                var b = (Array)a.Clone();
                for (int i = 0; i < a.Length; i++)
                {
                    b.SetValue(Remap(a.GetValue(i), map), i);
                }
                return b;
            }
            if (v is IList l && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)
                && typeof(Object).IsAssignableFrom(type.GetGenericArguments()[0]))
            {
                var m = (IList)Activator.CreateInstance(type);
                foreach (object x in l)
                {
                    m.Add(Remap(x, map));
                }
                return m;
            }
            // Any other value, such as a List<int> or a nested serializable class, is shared
            // between original and clone rather than deep-copied as Unity does.
            return v;
        }
    }
}
