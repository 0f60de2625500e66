// Stand-in for Unity's UnityEngine.Component, Behaviour, MonoBehaviour (coroutines, print) and Transform
// (the hierarchy with local and world position, rotation and scale).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject gameObjectRef;

        public GameObject gameObject
        {
            get { return gameObjectRef; }
        }

        public Transform transform
        {
            get { return gameObjectRef == null ? null : gameObjectRef.transform; }
        }

        public override string name
        {
            get { return gameObjectRef == null ? base.name : gameObjectRef.name; }
            set
            {
                if (gameObjectRef == null)
                {
                    base.name = value;
                }
                else
                {
                    gameObjectRef.name = value;
                }
            }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public bool active
        {
            get { return gameObject.active; }
            set { gameObject.active = value; }
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(string type)
        {
            return gameObject.GetComponent(type);
        }

        public Component GetComponentInParent(Type type)
        {
            return gameObject.GetComponentInParent(type);
        }

        public Animation animation
        {
            get { return gameObject.animation; }
        }

        // Called once the component sits on its GameObject (before Awake).
        internal virtual void OnAdded()
        {
        }

        // Instantiate: engine components copy all their own fields; references into the copy are remapped.
        internal virtual void CopyFrom(Component src, Dictionary<Object, Object> map)
        {
            for (Type t = GetType(); t != typeof(Component) && t != null; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsInitOnly)
                    {
                        object v = f.GetValue(src);
                        Object o = v as Object;
                        Object mapped;
                        if ((object)o != null && map.TryGetValue(o, out mapped))
                        {
                            v = mapped;
                        }
                        else if (v is Array)
                        {
                            v = ((Array)v).Clone();
                        }
                        f.SetValue(this, v);
                    }
                }
            }
            AfterCopy();
        }

        internal virtual void AfterCopy()
        {
        }

        internal override void DestroyNow()
        {
            if (destroyed)
            {
                return;
            }
            if (this is Transform)
            {
                Debug.LogError("Destroying the transform component is not allowed.");
                return;
            }
            DestroyComponent(gameObject != null && gameObject.activeInHierarchy);
        }

        internal virtual void DestroyComponent(bool wasActive)
        {
            destroyed = true;
            if (gameObjectRef != null)
            {
                gameObjectRef.components.Remove(this);
            }
        }
    }

    public class Behaviour : Component
    {
        internal bool enabledFlag = true;

        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (enabledFlag == value)
                {
                    return;
                }
                enabledFlag = value;
                if (gameObjectRef != null)
                {
                    Engine.Refresh(gameObjectRef);
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return !destroyed && enabledFlag && gameObjectRef != null && gameObjectRef.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
        internal bool onEnabled;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public bool useGUILayout { get; set; } = true;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        // Nothing is ever invoked by name (the scripts call no Invoke), so there is nothing to cancel.
        public void CancelInvoke()
        {
        }

        // Coroutines

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
            {
                throw new ArgumentNullException("routine");
            }
            if (!isActiveAndEnabled && gameObjectRef != null && !gameObjectRef.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(this, routine);
            coroutines.Add(co);
            co.Step();
            return co;
        }

        public Coroutine StartCoroutine_Auto(IEnumerator routine)
        {
            return StartCoroutine(routine);
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                co.Stop();
            }
        }

        // A script copy keeps only its serialised fields (Unity's rules), remapped into the copied hierarchy.
        internal override void CopyFrom(Component src, Dictionary<Object, Object> map)
        {
            enabledFlag = ((Behaviour)src).enabledFlag;
            useGUILayout = ((MonoBehaviour)src).useGUILayout;
            CopySerializedFields(src, this, typeof(MonoBehaviour), map);
        }

        internal override void DestroyComponent(bool wasActive)
        {
            if (onEnabled)
            {
                onEnabled = false;
                Engine.CallMessage(this, "OnDisable");
            }
            if (awoken)
            {
                Engine.CallMessage(this, "OnDestroy");
            }
            StopAllCoroutines();
            CancelInvoke();
            base.DestroyComponent(wasActive);
            Engine.behaviours.Remove(this);
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentRef;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPos = Vector3.zero;
        Quaternion localRot = Quaternion.identity;
        Vector3 localScl = Vector3.one;

        internal Transform()
        {
        }

        public Vector3 localPosition
        {
            get { return localPos; }
            set { localPos = value; }
        }

        public Quaternion localRotation
        {
            get { return localRot; }
            set { localRot = Safe(value); }
        }

        // Unity normalises a rotation it is given; one of (about) zero length becomes the identity.
        static Quaternion Safe(Quaternion q)
        {
            float len = Mathf.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            if (len < 1e-5f || float.IsNaN(len))
            {
                return Quaternion.identity;
            }
            return Mathf.Abs(len - 1f) < 1e-6f ? q : new Quaternion(q.x / len, q.y / len, q.z / len, q.w / len);
        }

        public Vector3 localScale
        {
            get { return localScl; }
            set { localScl = value; }
        }

        public Vector3 position
        {
            get { return parentRef == null ? localPos : parentRef.localToWorldMatrix.MultiplyPoint3x4(localPos); }
            set { localPos = parentRef == null ? value : parentRef.worldToLocalMatrix.MultiplyPoint3x4(value); }
        }

        public Quaternion rotation
        {
            get { return parentRef == null ? localRot : parentRef.rotation * localRot; }
            set { localRot = Safe(parentRef == null ? value : Quaternion.Inverse(parentRef.rotation) * Safe(value)); }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 lossyScale
        {
            // The parent's scale is multiplied with the local scale component by component, with
            // no regard to rotation; Unity derives lossyScale from the world rotation-and-scale
            // matrix, so under a rotated child the results can differ. For example, with parent
            // scale (2,1,1) and a child turned 90 degrees about z, this gives (2,1,1), while Unity
            // reports the stretch along the child's own y axis.
            get
            {
                if (parentRef == null)
                {
                    return localScl;
                }
                Vector3 p = parentRef.lossyScale;
                return new Vector3(p.x * localScl.x, p.y * localScl.y, p.z * localScl.z);
            }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
            set { rotation = Quaternion.LookRotation(value); }
        }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                Matrix4x4 local = Matrix4x4.TRS(localPos, localRot, localScl);
                return parentRef == null ? local : parentRef.localToWorldMatrix * local;
            }
        }

        public Matrix4x4 worldToLocalMatrix
        {
            get { return localToWorldMatrix.inverse; }
        }

        // Hierarchy

        public Transform parent
        {
            get { return parentRef; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.parentRef != null)
                {
                    t = t.parentRef;
                }
                return t;
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentRef || destroyed)
            {
                return;
            }
            if (p != null && p.IsChildOf(this))
            {
                Debug.LogError("Cannot make a transform a child of itself or of one of its children.");
                return;
            }
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scl = lossyScale;
            SetParentRaw(p);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                if (parentRef == null)
                {
                    localScl = scl;
                }
                else
                {
                    Vector3 ps = parentRef.lossyScale;
                    localScl = new Vector3(Div(scl.x, ps.x), Div(scl.y, ps.y), Div(scl.z, ps.z));
                }
            }
            Engine.Refresh(gameObject);
        }

        static float Div(float a, float b)
        {
            return b == 0f ? a : a / b;
        }

        internal void SetParentRaw(Transform p)
        {
            if (parentRef != null)
            {
                parentRef.children.Remove(this);
            }
            parentRef = p == null || p.destroyed ? null : p;
            if (parentRef != null)
            {
                parentRef.children.Add(this);
            }
        }

        internal void SetLocal(Vector3 pos, Quaternion rot, Vector3 scale)
        {
            localPos = pos;
            localRot = Safe(rot);
            localScl = scale;
        }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= children.Count)
            {
                throw new UnityException("Transform child out of bounds");
            }
            return children[index];
        }

        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.children)
                {
                    if (c.gameObject.name == part)
                    {
                        next = c;
                        break;
                    }
                }
                if (next == null)
                {
                    return null;
                }
                t = next;
            }
            return t;
        }

        internal Transform FindActiveChild(string name)
        {
            foreach (Transform c in children)
            {
                if (c.gameObject.name == name && c.gameObject.activeInHierarchy)
                {
                    return c;
                }
            }
            return null;
        }

        public bool IsChildOf(Transform p)
        {
            for (Transform t = this; t != null; t = t.parentRef)
            {
                if (t == p)
                {
                    return true;
                }
            }
            return false;
        }

        public void DetachChildren()
        {
            foreach (Transform c in children.ToArray())
            {
                c.SetParent(null, true);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }

        // Moves and turns

        public void Translate(Vector3 translation)
        {
            Translate(translation, Space.Self);
        }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            position = position + (relativeTo == Space.World ? translation : TransformDirection(translation));
        }

        public void Translate(float x, float y, float z)
        {
            Translate(new Vector3(x, y, z), Space.Self);
        }

        public void Rotate(Vector3 eulerAngles, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulerAngles);
            if (relativeTo == Space.Self)
            {
                localRot = Safe(localRot * q);
            }
            else
            {
                rotation = q * rotation;
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo);
        }

        public void LookAt(Vector3 worldPosition)
        {
            LookAt(worldPosition, Vector3.up);
        }

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 dir = worldPosition - position;
            if (dir.sqrMagnitude > 1e-12f)
            {
                rotation = Quaternion.LookRotation(dir, worldUp);
            }
        }

        public Vector3 TransformDirection(Vector3 direction)
        {
            return rotation * direction;
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            return localToWorldMatrix.MultiplyPoint3x4(point);
        }

        internal override void CopyFrom(Component src, Dictionary<Object, Object> map)
        {
        }
    }
}
