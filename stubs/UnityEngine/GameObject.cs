// Stand-in for Unity's UnityEngine.GameObject: name, tag, layer, active state, the component list
// (AddComponent/GetComponent(s) by type or script name), SendMessage/BroadcastMessage by
// reflection, Find/FindGameObjectsWithTag and CreatePrimitive (mesh, renderer and collider).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum PrimitiveType
    {
        Sphere = 0,
        Capsule = 1,
        Cylinder = 2,
        Cube = 3,
        Plane = 4,
        Quad = 5
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        internal bool inScene;
        Transform trans;

        /// <summary>
        /// Any string is accepted as a tag here, unlike Unity, where setting a tag that is not
        /// defined in the tag manager throws.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        /// <summary>
        /// Any int is stored as the layer here, unlike Unity, which rejects values outside 0 to 31
        /// with an error.
        /// </summary>
        public int layer { get; set; }

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, false)
        {
        }

        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (Type t in components)
            {
                AddComponent(t);
            }
        }

        // detached: not (yet) part of the scene, e.g. a prefab template or a copy being built
        internal GameObject(string name, bool detached)
        {
            this.name = name;
            inScene = !detached;
            trans = new Transform();
            trans.gameObjectRef = this;
            components.Add(trans);
            Engine.allObjects.Add(this);
        }

        public Transform transform
        {
            get { return trans; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !activeSelfFlag)
                {
                    return false;
                }
                Transform p = trans.parentRef;
                return p == null ? inScene : p.gameObject.activeInHierarchy;
            }
        }

        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            if (destroyed)
            {
                return;
            }
            activeSelfFlag = value;
            Engine.Refresh(this);
        }

        public void SetActiveRecursively(bool state)
        {
            foreach (Transform t in trans.children.ToArray())
            {
                t.gameObject.activeSelfFlag = state;
            }
            SetActive(state);
            foreach (Transform t in trans.children.ToArray())
            {
                t.gameObject.SetActiveRecursively(state);
            }
        }

        // Components

        public Component AddComponent(Type componentType)
        {
            Component c = AddComponentRaw(componentType);
            Engine.Refresh(this);
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponentRaw(Type componentType)
        {
            if (componentType == typeof(Transform))
            {
                return trans;
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.gameObjectRef = this;
            components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                Engine.behaviours.Add(mb);
            }
            c.OnAdded();
            return c;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (!c.destroyed && type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in components)
            {
                if (!c.destroyed && (c.GetType().Name == type || c.GetType().FullName == type))
                {
                    return c;
                }
            }
            return null;
        }

        public Component[] GetComponents(Type type)
        {
            List<Component> result = new List<Component>();
            foreach (Component c in components)
            {
                if (!c.destroyed && type.IsInstanceOfType(c))
                {
                    result.Add(c);
                }
            }
            return result.ToArray();
        }

        public Component GetComponentInChildren(Type type)
        {
            if (!activeInHierarchy && inScene)
            {
                return null;
            }
            Component c = GetComponent(type);
            if (c != null)
            {
                return c;
            }
            foreach (Transform child in trans.children)
            {
                if (!child.destroyed && child.gameObject.activeSelfFlag)
                {
                    c = child.gameObject.GetComponentInChildren(type);
                    if (c != null)
                    {
                        return c;
                    }
                }
            }
            return null;
        }

        public T GetComponentInChildren<T>()
        {
            return (T)(object)GetComponentInChildren(typeof(T));
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> result = new List<Component>();
            CollectInChildren(type, includeInactive, result);
            return result.ToArray();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            Component[] all = GetComponentsInChildren(typeof(T), includeInactive);
            T[] result = new T[all.Length];
            for (int i = 0; i < all.Length; i++)
            {
                result[i] = (T)(object)all[i];
            }
            return result;
        }

        void CollectInChildren(Type type, bool includeInactive, List<Component> result)
        {
            if (!includeInactive && !activeSelfFlag)
            {
                return;
            }
            result.AddRange(GetComponents(type));
            foreach (Transform child in trans.children)
            {
                if (!child.destroyed)
                {
                    child.gameObject.CollectInChildren(type, includeInactive, result);
                }
            }
        }

        /// <summary>
        /// This walks the object and its parents without looking at their active state, unlike
        /// Unity, where this overload leaves out components on inactive game objects.
        /// </summary>
        public Component GetComponentInParent(Type type)
        {
            for (Transform t = trans; t != null; t = t.parentRef)
            {
                Component c = t.gameObject.GetComponent(type);
                if (c != null)
                {
                    return c;
                }
            }
            return null;
        }

        // Legacy shortcuts (Unity 4)

        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        public Collider collider
        {
            get { return GetComponent<Collider>(); }
        }

        public Animation animation
        {
            get { return GetComponent<Animation>(); }
        }

        // Messages

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        public void BroadcastMessage(string methodName)
        {
            BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            if (!Broadcast(methodName, parameter) && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
            }
        }

        bool Broadcast(string methodName, object value)
        {
            if (!activeInHierarchy)
            {
                return false;
            }
            bool found = Deliver(methodName, value);
            foreach (Transform child in trans.children.ToArray())
            {
                found |= child.gameObject.Broadcast(methodName, value);
            }
            return found;
        }

        // Calls the method on every script of this object (messages are not sent to inactive objects).
        bool Deliver(string methodName, object value)
        {
            if (!activeInHierarchy)
            {
                return false;
            }
            bool found = false;
            foreach (Component c in components.ToArray())
            {
                if (c.destroyed || !(c is MonoBehaviour))
                {
                    continue;
                }
                MethodInfo m = Engine.FindMessage(c.GetType(), methodName, value);
                if (m == null)
                {
                    continue;
                }
                found = true;
                ParameterInfo[] ps = m.GetParameters();
                object[] args = ps.Length == 0 ? new object[0] : new object[] { Engine.CoerceArgument(value, ps[0].ParameterType) };
                Engine.Invoke((MonoBehaviour)c, m, args);
            }
            return found;
        }

        // Find

        public static GameObject Find(string name)
        {
            if (name == null)
            {
                return null;
            }
            if (name.IndexOf('/') < 0)
            {
                foreach (GameObject go in Engine.allObjects.ToArray())
                {
                    if (go.name == name && go.activeInHierarchy)
                    {
                        return go;
                    }
                }
                return null;
            }
            bool rooted = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject go in Engine.allObjects.ToArray())
            {
                if (go.name != parts[0] || !go.activeInHierarchy || (rooted && go.trans.parentRef != null))
                {
                    continue;
                }
                Transform t = go.trans;
                for (int i = 1; i < parts.Length && t != null; i++)
                {
                    t = t.FindActiveChild(parts[i]);
                }
                if (t != null)
                {
                    return t.gameObject;
                }
            }
            return null;
        }

        /// <summary>
        /// An undefined tag just gives an empty array here, unlike Unity, which throws when the tag
        /// is not defined in the tag manager.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> result = new List<GameObject>();
            foreach (GameObject go in Engine.allObjects.ToArray())
            {
                if (go.tag == tag && go.activeInHierarchy)
                {
                    result.Add(go);
                }
            }
            return result.ToArray();
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject go = new GameObject(type.ToString());
            Engine.loading++;
            try
            {
                go.AddComponent<MeshFilter>().sharedMesh = PrimitiveMeshes.Get(type);
                go.AddComponent<MeshRenderer>().sharedMaterial = Material.DefaultMaterial;
                switch (type)
                {
                    case PrimitiveType.Cube:
                        go.AddComponent<BoxCollider>();
                        break;
                    case PrimitiveType.Sphere:
                        go.AddComponent<SphereCollider>();
                        break;
                    case PrimitiveType.Capsule:
                    case PrimitiveType.Cylinder:
                        go.AddComponent<CapsuleCollider>();
                        break;
                    default:
                        go.AddComponent<MeshCollider>().sharedMesh = PrimitiveMeshes.Get(type);
                        break;
                }
            }
            finally
            {
                Engine.loading--;
            }
            Engine.Refresh(go);
            return go;
        }

        internal override void DestroyNow()
        {
            if (destroyed)
            {
                return;
            }
            bool wasActive = activeInHierarchy;
            foreach (Transform child in trans.children.ToArray())
            {
                child.gameObject.DestroyNow();
            }
            foreach (Component c in components.ToArray())
            {
                if (!(c is Transform))
                {
                    c.DestroyComponent(wasActive);
                }
            }
            trans.SetParentRaw(null);
            trans.destroyed = true;
            destroyed = true;
            Engine.allObjects.Remove(this);
        }
    }
}
