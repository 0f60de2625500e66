// Stand-in for Unity's colliders (Collider, BoxCollider, SphereCollider, CapsuleCollider, MeshCollider: world
// bounds through the transform), Rigidbody (plain fields), Collision, and Physics.Raycast against the
// world bounds of the enabled colliders on active objects. No physics engine: nothing moves by itself.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        bool enabledFlag = true;

        public bool enabled
        {
            get { return enabledFlag; }
            set { enabledFlag = value; }
        }

        public bool isTrigger { get; set; }

        public Rigidbody attachedRigidbody
        {
            get { return (Rigidbody)GetComponentInParent(typeof(Rigidbody)); }
        }

        // The collider's shape in the object's own space.
        internal virtual Bounds LocalBounds
        {
            get { return new Bounds(Vector3.zero, Vector3.zero); }
        }

        public Bounds bounds
        {
            get { return Geometry.TransformBounds(LocalBounds, transform.localToWorldMatrix); }
        }

        internal Mesh FilterMesh()
        {
            MeshFilter mf = GetComponent<MeshFilter>();
            return mf == null ? null : mf.sharedMesh;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;
        public Vector3 size { get; set; } = Vector3.one;

        internal override void OnAdded()
        {
            Mesh m = FilterMesh();
            if (m != null)
            {
                center = m.bounds.center;
                size = m.bounds.size;
            }
        }

        internal override Bounds LocalBounds
        {
            get { return new Bounds(center, size); }
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;
        public float radius { get; set; } = 0.5f;

        internal override void OnAdded()
        {
            Mesh m = FilterMesh();
            if (m != null)
            {
                center = m.bounds.center;
                Vector3 e = m.bounds.extents;
                radius = Mathf.Max(e.x, Mathf.Max(e.y, e.z));
            }
        }

        internal override Bounds LocalBounds
        {
            get { return new Bounds(center, Vector3.one * (radius * 2f)); }
        }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public int direction { get; set; } = 1;

        internal override void OnAdded()
        {
            Mesh m = FilterMesh();
            if (m != null)
            {
                center = m.bounds.center;
                Vector3 e = m.bounds.extents;
                radius = Mathf.Max(e.x, e.z);
                height = m.bounds.size.y;
            }
        }

        internal override Bounds LocalBounds
        {
            get
            {
                float h = Mathf.Max(height, radius * 2f);
                Vector3 size = direction == 0 ? new Vector3(h, radius * 2f, radius * 2f) : direction == 2 ? new Vector3(radius * 2f, radius * 2f, h) : new Vector3(radius * 2f, h, radius * 2f);
                return new Bounds(center, size);
            }
        }
    }

    public class MeshCollider : Collider
    {
        Mesh meshRef;

        public Mesh sharedMesh
        {
            get { return meshRef == null ? null : meshRef; }
            set { meshRef = value; }
        }

        internal override void OnAdded()
        {
            meshRef = FilterMesh();
        }

        internal override Bounds LocalBounds
        {
            get { return meshRef == null ? new Bounds(Vector3.zero, Vector3.zero) : meshRef.bounds; }
        }
    }

    /// <summary>
    /// This Rigidbody only holds flags: it has no mass, velocity or gravity, so a body never moves
    /// or falls. In Unity, a non-kinematic Rigidbody falls under gravity at each physics step.
    /// </summary>
    public class Rigidbody : Component
    {
        public bool freezeRotation { get; set; }
    }

    public class Collision
    {
        internal Collider other;

        public GameObject gameObject
        {
            get { return other == null ? null : other.gameObject; }
        }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            RaycastHit[] hits = Cast(ray, maxDistance, layerMask);
            hitInfo = hits.Length > 0 ? hits[0] : new RaycastHit();
            return hits.Length > 0;
        }

        // All hits along the ray, nearest first. A collider that contains the ray's origin is not hit.
        static RaycastHit[] Cast(Ray ray, float maxDistance, int layerMask)
        {
            List<KeyValuePair<float, RaycastHit>> hits = new List<KeyValuePair<float, RaycastHit>>();
            foreach (GameObject go in Engine.allObjects.ToArray())
            {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0)
                {
                    continue;
                }
                foreach (Component c in go.components)
                {
                    Collider col = c as Collider;
                    // Triggers are always skipped here. Unity's Raycast hits triggers by default,
                    // since Physics.queriesHitTriggers starts out true.
                    if (col == null || col.destroyed || !col.enabled || col.isTrigger)
                    {
                        continue;
                    }
                    float d;
                    Vector3 normal;
                    // The ray is tested against the collider's world-space axis-aligned bounds,
                    // not its shape. A SphereCollider of radius 0.5 is hit out at its box corners,
                    // and a rotated box is hit on its enlarged bounds. Unity tests the real
                    // sphere, capsule, box or mesh surface.
                    if (IntersectBounds(col.bounds, ray, out d, out normal) && d <= maxDistance)
                    {
                        hits.Add(new KeyValuePair<float, RaycastHit>(d, MakeHit(col, ray, d, normal)));
                    }
                }
            }
            hits.Sort((a, b) => a.Key.CompareTo(b.Key));
            RaycastHit[] result = new RaycastHit[hits.Count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = hits[i].Value;
            }
            return result;
        }

        // Slab test of a ray against an axis-aligned box: the entry distance and the face normal there.
        internal static bool IntersectBounds(Bounds b, Ray ray, out float distance, out Vector3 normal)
        {
            distance = 0f;
            normal = Vector3.zero;
            Vector3 o = ray.origin, d = ray.direction, min = b.min, max = b.max;
            float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
            int axis = -1;
            float sign = 0f;
            for (int i = 0; i < 3; i++)
            {
                float oi = o[i], di = d[i], lo = min[i], hi = max[i];
                if (Mathf.Abs(di) < 1e-9f)
                {
                    if (oi < lo || oi > hi)
                    {
                        return false;
                    }
                    continue;
                }
                float t1 = (lo - oi) / di, t2 = (hi - oi) / di;
                float s = -1f;
                if (t1 > t2)
                {
                    float tmp = t1;
                    t1 = t2;
                    t2 = tmp;
                    s = 1f;
                }
                if (t1 > tmin)
                {
                    tmin = t1;
                    axis = i;
                    sign = s;
                }
                tmax = Mathf.Min(tmax, t2);
                if (tmin > tmax)
                {
                    return false;
                }
            }
            if (tmin < 0f || axis < 0)
            {
                return false;
            }
            distance = tmin;
            Vector3 n = Vector3.zero;
            n[axis] = sign;
            normal = n;
            return true;
        }

        internal static RaycastHit MakeHit(Collider col, Ray ray, float distance, Vector3 normal)
        {
            RaycastHit hit = new RaycastHit();
            hit.point = ray.origin + ray.direction * distance;
            hit.normal = normal;
            hit.distance = distance;
            hit.collider = col;
            return hit;
        }

        // Contacts for OnCollisionStay: overlapping world bounds of two enabled colliders, one with a Rigidbody.
        internal static void SendCollisionStay()
        {
            bool wanted = false;
            foreach (MonoBehaviour mb in Engine.behaviours)
            {
                wanted |= mb.isActiveAndEnabled && Engine.FindMessage(mb.GetType(), "OnCollisionStay", null) != null;
            }
            if (!wanted)
            {
                return;
            }
            List<Collider> colliders = new List<Collider>();
            foreach (GameObject go in Engine.allObjects.ToArray())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component c in go.components)
                {
                    Collider col = c as Collider;
                    if (col != null && !col.destroyed && col.enabled)
                    {
                        colliders.Add(col);
                    }
                }
            }
            for (int i = 0; i < colliders.Count; i++)
            {
                Collider a = colliders[i];
                if (a.attachedRigidbody == null)
                {
                    continue;
                }
                Bounds ba = a.bounds;
                for (int j = 0; j < colliders.Count; j++)
                {
                    Collider b = colliders[j];
                    if (b == a || (j < i && b.attachedRigidbody != null) || b.transform.IsChildOf(a.transform.root) || !ba.Intersects(b.bounds))
                    {
                        continue;
                    }
                    // Only OnCollisionStay is sent, on every call while the bounds overlap, and
                    // the Collision here carries no contact points. Unity also sends
                    // OnCollisionEnter and OnCollisionExit and reports contacts.
                    Notify(a, b);
                    Notify(b, a);
                }
            }
        }

        static void Notify(Collider self, Collider other)
        {
            if (self.destroyed || !self.gameObject.activeInHierarchy)
            {
                return;
            }
            Collision collision = new Collision { other = other };
            foreach (Component c in self.gameObject.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || !mb.isActiveAndEnabled)
                {
                    continue;
                }
                System.Reflection.MethodInfo m = Engine.FindMessage(mb.GetType(), "OnCollisionStay", collision);
                if (m != null)
                {
                    Engine.Invoke(mb, m, m.GetParameters().Length == 0 ? new object[0] : new object[] { collision });
                }
            }
        }
    }
}
