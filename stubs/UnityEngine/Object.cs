// Stand-in for Unity's UnityEngine.Object: the base of every engine object (name, hideFlags, a destroyed object
// compares equal to null), Destroy/DestroyImmediate, Instantiate (a deep copy of a GameObject hierarchy with the
// references inside it remapped to the copies) and FindObject(s)OfType; also HideFlags, SendMessageOptions, the
// script attributes SerializeField and HideInInspector, and UnityException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags
    {
        HideAndDontSave = 61
    }

    public class Object
    {
        static int nextId;
        internal int instanceId = ++nextId;
        internal bool destroyed;
        string objName = "";

        public HideFlags hideFlags { get; set; }

        public virtual string name
        {
            get { return objName; }
            set { objName = value ?? ""; }
        }

        public override string ToString()
        {
            return IsAlive(this) ? name + " (" + GetType().FullName + ")" : "null";
        }

        internal static bool IsAlive(Object o)
        {
            return (object)o != null && !o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool la = IsAlive(a), lb = IsAlive(b);
            if (!la || !lb)
            {
                return la == lb;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return IsAlive(o);
        }

        public override bool Equals(object other)
        {
            if (other == null)
            {
                return destroyed;
            }
            Object o = other as Object;
            return (object)o != null && this == o;
        }

        public override int GetHashCode()
        {
            return instanceId;
        }

        // Destroy

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (!IsAlive(obj))
            {
                return;
            }
            Engine.ScheduleDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            DestroyImmediate(obj, false);
        }

        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (!IsAlive(obj))
            {
                return;
            }
            // allowDestroyingAssets is ignored, so any live object, asset or not, is destroyed at
            // once. Unity refuses to destroy an asset unless it is true.
            obj.DestroyNow();
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }

        // Find

        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            return Engine.FindObjects(type, false);
        }

        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            return Engine.FindObjects(type, true);
        }

        // Instantiate

        public static Object Instantiate(Object original)
        {
            if (!IsAlive(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go != null)
            {
                return CloneGameObject(go, null, false, default(Vector3), default(Quaternion));
            }
            if (comp != null)
            {
                GameObject copy = CloneGameObject(comp.gameObject, null, false, default(Vector3), default(Quaternion));
                // GetComponent picks the first component of that type on the copy. If the original
                // object holds two of that type, cloning the second returns the copy of the first,
                // while Unity returns the copy of the very component given.
                return copy.GetComponent(comp.GetType());
            }
            Object clone = original.CloneAsset();
            clone.name = original.name + "(Clone)";
            return clone;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            if (!IsAlive(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go != null)
            {
                return CloneGameObject(go, null, true, position, rotation);
            }
            if (comp != null)
            {
                GameObject copy = CloneGameObject(comp.gameObject, null, true, position, rotation);
                return copy.GetComponent(comp.GetType());
            }
            return Instantiate(original);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Instantiate((Object)original, position, rotation);
        }

        // A copy of a non-scene object (Material, Mesh, Texture2D, ...); each such type copies its own data.
        internal virtual Object CloneAsset()
        {
            Object copy = (Object)MemberwiseClone();
            copy.instanceId = ++nextId;
            copy.destroyed = false;
            return copy;
        }

        static GameObject CloneGameObject(GameObject original, Transform parent, bool place, Vector3 position, Quaternion rotation)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            Engine.loading++;
            GameObject root;
            try
            {
                root = CopyTree(original, null, map, pairs);
                root.name = original.name + "(Clone)";
                if (place)
                {
                    root.transform.position = position;
                    root.transform.rotation = rotation;
                }
                else
                {
                    root.transform.localPosition = original.transform.position;
                    root.transform.localRotation = original.transform.rotation;
                }
                foreach (KeyValuePair<Component, Component> p in pairs)
                {
                    p.Value.CopyFrom(p.Key, map);
                }
            }
            finally
            {
                Engine.loading--;
            }
            root.inScene = true;
            Engine.Refresh(root);
            return root;
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject dst = new GameObject(src.name, true);
            dst.tag = src.tag;
            dst.layer = src.layer;
            dst.activeSelfFlag = src.activeSelfFlag;
            dst.hideFlags = src.hideFlags;
            map[src] = dst;
            map[src.transform] = dst.transform;
            if (parent != null)
            {
                dst.transform.SetParentRaw(parent);
            }
            dst.transform.SetLocal(src.transform.localPosition, src.transform.localRotation, src.transform.localScale);
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed)
                {
                    continue;
                }
                Component copy = dst.AddComponentRaw(c.GetType());
                map[c] = copy;
                pairs.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            foreach (Transform child in src.transform.children.ToArray())
            {
                if (!child.destroyed)
                {
                    CopyTree(child.gameObject, dst.transform, map, pairs);
                }
            }
            return dst;
        }

        // Unity's serialisation rules for a script's fields: public (or [SerializeField]) instance fields that are
        // not [NonSerialized], of a serialisable type; references into the copied hierarchy are remapped.
        internal static void CopySerializedFields(object src, object dst, Type stopAt, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != null && t != stopAt; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false))
                    {
                        continue;
                    }
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)
                    {
                        continue;
                    }
                    if (!IsSerializableType(f.FieldType))
                    {
                        continue;
                    }
                    f.SetValue(dst, CopyValue(f.GetValue(src), map));
                }
            }
        }

        static bool IsSerializableType(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t))
            {
                return true;
            }
            // Element types are checked again, so jagged arrays such as int[][] and, below,
            // List<int[]> count as serialisable and get copied, though Unity does not serialise
            // nested arrays or lists.
            if (t.IsArray)
            {
                return t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType());
            }
            if (t.IsGenericType)
            {
                return t.GetGenericTypeDefinition() == typeof(List<>) && IsSerializableType(t.GetGenericArguments()[0]);
            }
            if (t.IsValueType)
            {
                return t.Namespace == "UnityEngine" || t.IsDefined(typeof(SerializableAttribute), false);
            }
            return t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t) && t.Namespace != "System" && t.Namespace != "System.Collections";
        }

        static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            if (v == null)
            {
                return null;
            }
            Object o = v as Object;
            if ((object)o != null)
            {
                Object mapped;
                return map != null && map.TryGetValue(o, out mapped) ? mapped : o;
            }
            Array arr = v as Array;
            if (arr != null)
            {
                Array copy = (Array)arr.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    copy.SetValue(CopyValue(copy.GetValue(i), map), i);
                }
                return copy;
            }
            IList list = v as IList;
            if (list != null && v.GetType().IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (object item in list)
                {
                    copy.Add(CopyValue(item, map));
                }
                return copy;
            }
            // Anything else, including an instance of a [Serializable] class, is handed back
            // unchanged. The clone then shares that instance with the original, and Object
            // references inside it are not remapped, while Unity gives the clone its own copy. A
            // struct is copied by value when set, but references inside it are still not remapped.
            return v;
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver = 0
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message)
        {
        }
    }
}
