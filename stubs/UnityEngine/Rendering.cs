// Stand-in for Unity's rendering data: Renderer, MeshRenderer, Material (named properties: colours, textures with
// scale/offset, floats, vectors), Shader (a name), Mesh (vertices, triangles, uv, normals, bounds,
// RecalculateNormals/Bounds, CombineMeshes), MeshFilter, CombineInstance, Light, GL, and the built-in primitive
// meshes of Unity's unit sizes. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Only None and Hard exist here; Unity's LightShadows also has Soft.
    /// </summary>
    public enum LightShadows
    {
        None = 0,
        Hard = 1
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

        internal Shader(string name)
        {
            this.name = name;
        }

        public static Shader Find(string name)
        {
            if (name == null)
            {
                return null;
            }
            Shader s;
            // Any name gives a shader here, created on its first request. Unity's Shader.Find
            // returns null for a shader it cannot find.
            if (!shaders.TryGetValue(name, out s) || s.destroyed)
            {
                s = new Shader(name);
                shaders[name] = s;
            }
            return s;
        }
    }

    public class Material : Object
    {
        static Material defaultMaterial;
        Shader shaderRef;
        Dictionary<string, object> props = new Dictionary<string, object>();
        Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
        Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Material(Shader shader)
        {
            shaderRef = shader;
            name = "";
            props["_Color"] = Color.white;
        }

        public Material(Material source)
        {
            CopyPropertiesFromMaterial(source);
            shaderRef = source.shaderRef;
            name = source.name;
        }

        // Unity's old constructor from shader source text: the shader is named by its `Shader "name"` line.
        public Material(string contents)
        {
            string shaderName = contents ?? "";
            int i = shaderName.IndexOf("Shader \"", StringComparison.Ordinal);
            if (i >= 0)
            {
                int start = i + 8;
                int end = shaderName.IndexOf('"', start);
                shaderName = end > start ? shaderName.Substring(start, end - start) : "";
            }
            shaderRef = new Shader(shaderName);
            props["_Color"] = Color.white;
        }

        internal static Material DefaultMaterial
        {
            get
            {
                if (defaultMaterial == null)
                {
                    defaultMaterial = new Material(Shader.Find("Diffuse"));
                    defaultMaterial.name = "Default-Diffuse";
                }
                return defaultMaterial;
            }
        }

        internal static void ResetDefault()
        {
            defaultMaterial = null;
        }

        public Shader shader
        {
            get { return shaderRef; }
            set { shaderRef = value; }
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public Vector2 mainTextureScale
        {
            get { return GetTextureScale("_MainTex"); }
            set { SetTextureScale("_MainTex", value); }
        }

        T Get<T>(string name, T fallback)
        {
            object v;
            return name != null && props.TryGetValue(name, out v) && v is T ? (T)v : fallback;
        }

        public void SetColor(string propertyName, Color color)
        {
            props[propertyName] = color;
        }

        public Color GetColor(string propertyName)
        {
            return Get(propertyName, new Color(0f, 0f, 0f, 0f));
        }

        public void SetFloat(string propertyName, float value)
        {
            props[propertyName] = value;
        }

        public float GetFloat(string propertyName)
        {
            return Get(propertyName, 0f);
        }

        public void SetInt(string propertyName, int value)
        {
            props[propertyName] = (float)value;
        }

        public int GetInt(string propertyName)
        {
            return (int)Get(propertyName, 0f);
        }

        public void SetVector(string propertyName, Vector4 vector)
        {
            props[propertyName] = vector;
        }

        public Vector4 GetVector(string propertyName)
        {
            return Get(propertyName, new Vector4(0f, 0f, 0f, 0f));
        }

        public void SetTexture(string propertyName, Texture texture)
        {
            props[propertyName] = texture;
        }

        public Texture GetTexture(string propertyName)
        {
            Texture t = Get<Texture>(propertyName, null);
            return t == null ? null : t;
        }

        public void SetTextureScale(string propertyName, Vector2 scale)
        {
            scales[propertyName] = scale;
        }

        public Vector2 GetTextureScale(string propertyName)
        {
            Vector2 v;
            return scales.TryGetValue(propertyName, out v) ? v : new Vector2(1f, 1f);
        }

        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            offsets[propertyName] = offset;
        }

        public Vector2 GetTextureOffset(string propertyName)
        {
            Vector2 v;
            return offsets.TryGetValue(propertyName, out v) ? v : new Vector2(0f, 0f);
        }

        public void CopyPropertiesFromMaterial(Material mat)
        {
            props = new Dictionary<string, object>(mat.props);
            scales = new Dictionary<string, Vector2>(mat.scales);
            offsets = new Dictionary<string, Vector2>(mat.offsets);
        }

        internal override Object CloneAsset()
        {
            Material m = (Material)base.CloneAsset();
            m.CopyPropertiesFromMaterial(this);
            return m;
        }
    }

    public class Renderer : Component
    {
        Material[] shared = new Material[0];
        bool ownsMaterial;
        bool enabledFlag = true;

        public bool enabled
        {
            get { return enabledFlag; }
            set { enabledFlag = value; }
        }

        public Material sharedMaterial
        {
            get { return shared.Length > 0 ? shared[0] : null; }
            set
            {
                if (shared.Length == 0)
                {
                    shared = new Material[1];
                }
                shared[0] = value;
                ownsMaterial = false;
            }
        }

        // The first access makes this renderer's own copy of the shared material, as in Unity; a material assigned
        // here is not this renderer's own (others may use it), so the next access copies it too.
        public Material material
        {
            get
            {
                Material m = sharedMaterial;
                if (m == null)
                {
                    return null;
                }
                if (!ownsMaterial)
                {
                    Material copy = new Material(m);
                    copy.name = m.name.EndsWith(" (Instance)") ? m.name : m.name + " (Instance)";
                    shared[0] = copy;
                    ownsMaterial = true;
                    return copy;
                }
                return m;
            }
            set
            {
                sharedMaterial = value;
            }
        }

        public Bounds bounds
        {
            get
            {
                MeshFilter mf = GetComponent<MeshFilter>();
                Mesh mesh = mf == null ? null : mf.sharedMesh;
                Bounds local = mesh == null ? new Bounds(Vector3.zero, Vector3.zero) : mesh.bounds;
                return Geometry.TransformBounds(local, transform.localToWorldMatrix);
            }
        }

        internal override void AfterCopy()
        {
            ownsMaterial = false;
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class MeshFilter : Component
    {
        Mesh meshRef;
        bool ownsMesh;

        public Mesh sharedMesh
        {
            get { return meshRef == null ? null : meshRef; }
            set
            {
                meshRef = value;
                ownsMesh = false;
            }
        }

        // The first access duplicates a shared mesh, so that changing it changes this object only, as in Unity.
        public Mesh mesh
        {
            get
            {
                if (meshRef == null)
                {
                    meshRef = new Mesh();
                    ownsMesh = true;
                }
                else if (!ownsMesh)
                {
                    Mesh copy = (Mesh)meshRef.CloneAsset();
                    copy.name = meshRef.name + " Instance";
                    meshRef = copy;
                    ownsMesh = true;
                }
                return meshRef;
            }
            set
            {
                meshRef = value;
                ownsMesh = true;
            }
        }

        internal override void AfterCopy()
        {
            ownsMesh = false;
        }
    }

    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    public sealed class Mesh : Object
    {
        Vector3[] verts = new Vector3[0];
        int[] tris = new int[0];
        Vector2[] uvs = new Vector2[0];
        Vector2[] uvs2 = new Vector2[0];
        Vector3[] norms = new Vector3[0];
        Color[] cols = new Color[0];
        Vector4[] tangs = new Vector4[0];
        Bounds meshBounds;

        public Mesh()
        {
            name = "";
        }

        public Vector3[] vertices
        {
            get { return (Vector3[])verts.Clone(); }
            set { verts = value == null ? new Vector3[0] : (Vector3[])value.Clone(); }
        }

        public int vertexCount
        {
            get { return verts.Length; }
        }

        public int[] triangles
        {
            get { return (int[])tris.Clone(); }
            set
            {
                int[] t = value == null ? new int[0] : (int[])value.Clone();
                foreach (int i in t)
                {
                    if (i < 0 || i >= verts.Length)
                    {
                        Debug.LogError("Mesh.triangles is out of bounds.");
                        return;
                    }
                }
                tris = t;
                RecalculateBounds();
            }
        }

        public Vector2[] uv
        {
            get { return (Vector2[])uvs.Clone(); }
            set { uvs = value == null ? new Vector2[0] : (Vector2[])value.Clone(); }
        }

        public Vector3[] normals
        {
            get { return (Vector3[])norms.Clone(); }
            set { norms = value == null ? new Vector3[0] : (Vector3[])value.Clone(); }
        }

        public Bounds bounds
        {
            get { return meshBounds; }
            set { meshBounds = value; }
        }

        public void Clear()
        {
            verts = new Vector3[0];
            tris = new int[0];
            uvs = new Vector2[0];
            uvs2 = new Vector2[0];
            norms = new Vector3[0];
            cols = new Color[0];
            tangs = new Vector4[0];
            meshBounds = new Bounds(Vector3.zero, Vector3.zero);
        }

        public void RecalculateBounds()
        {
            meshBounds = Geometry.BoundsOf(verts, Matrix4x4.identity);
        }

        // Per-vertex normals: the normalised sum of the face normals of the triangles sharing the vertex.
        public void RecalculateNormals()
        {
            Vector3[] n = new Vector3[verts.Length];
            for (int i = 0; i + 2 < tris.Length; i += 3)
            {
                Vector3 a = verts[tris[i]], b = verts[tris[i + 1]], c = verts[tris[i + 2]];
                Vector3 face = Vector3.Cross(b - a, c - a);
                n[tris[i]] += face;
                n[tris[i + 1]] += face;
                n[tris[i + 2]] += face;
            }
            for (int i = 0; i < n.Length; i++)
            {
                n[i] = n[i].normalized;
            }
            norms = n;
        }

        /// <summary>
        /// Does nothing here. Unity's Optimize reorders the vertex and index data for rendering and
        /// leaves the geometry unchanged.
        /// </summary>
        public void Optimize()
        {
        }

        public void CombineMeshes(CombineInstance[] combine)
        {
            CombineMeshes(combine, true, true);
        }

        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            // mergeSubMeshes is ignored and the result is always one list of triangles, as this
            // Mesh has no submeshes. In Unity, false gives one submesh per CombineInstance.
            List<Vector3> v = new List<Vector3>();
            List<Vector3> n = new List<Vector3>();
            List<Vector2> u = new List<Vector2>();
            List<Color> c = new List<Color>();
            List<int> t = new List<int>();
            foreach (CombineInstance ci in combine)
            {
                Mesh m = ci.mesh;
                if (m == null)
                {
                    continue;
                }
                Matrix4x4 mat = useMatrices ? ci.transform : Matrix4x4.identity;
                int offset = v.Count;
                foreach (Vector3 p in m.verts)
                {
                    v.Add(mat.MultiplyPoint3x4(p));
                }
                for (int i = 0; i < m.verts.Length; i++)
                {
                    n.Add(i < m.norms.Length ? mat.MultiplyVector(m.norms[i]).normalized : Vector3.zero);
                    u.Add(i < m.uvs.Length ? m.uvs[i] : Vector2.zero);
                    c.Add(i < m.cols.Length ? m.cols[i] : Color.white);
                }
                foreach (int i in m.tris)
                {
                    t.Add(i + offset);
                }
            }
            verts = v.ToArray();
            norms = n.ToArray();
            uvs = u.ToArray();
            cols = c.ToArray();
            tris = t.ToArray();
            RecalculateBounds();
        }

        internal override Object CloneAsset()
        {
            Mesh m = (Mesh)base.CloneAsset();
            m.verts = (Vector3[])verts.Clone();
            m.tris = (int[])tris.Clone();
            m.uvs = (Vector2[])uvs.Clone();
            m.uvs2 = (Vector2[])uvs2.Clone();
            m.norms = (Vector3[])norms.Clone();
            m.cols = (Color[])cols.Clone();
            m.tangs = (Vector4[])tangs.Clone();
            return m;
        }

        internal static Mesh Build(string name, List<Vector3> v, List<Vector3> n, List<Vector2> u, List<int> t)
        {
            // Turns every triangle so that its face normal agrees with its vertex normals (Unity: clockwise front).
            for (int i = 0; i + 2 < t.Count; i += 3)
            {
                Vector3 face = Vector3.Cross(v[t[i + 1]] - v[t[i]], v[t[i + 2]] - v[t[i]]);
                Vector3 want = n[t[i]] + n[t[i + 1]] + n[t[i + 2]];
                if (Vector3.Dot(face, want) < 0f)
                {
                    int s = t[i + 1];
                    t[i + 1] = t[i + 2];
                    t[i + 2] = s;
                }
            }
            Mesh m = new Mesh();
            m.name = name;
            m.verts = v.ToArray();
            m.norms = n.ToArray();
            m.uvs = u.ToArray();
            m.tris = t.ToArray();
            m.RecalculateBounds();
            return m;
        }
    }

    public class Light : Behaviour
    {
        public LightShadows shadows { get; set; } = LightShadows.None;
    }

    public static class GL
    {
        /// <summary>
        /// Does nothing, as nothing is drawn here. Unity's InvalidateState resets its cached render
        /// state.
        /// </summary>
        public static void InvalidateState()
        {
        }
    }

    // Shared geometry helpers of the stand-in (not a Unity type).
    internal static class Geometry
    {
        internal static Bounds BoundsOf(Vector3[] points, Matrix4x4 m)
        {
            if (points.Length == 0)
            {
                return new Bounds(m.MultiplyPoint3x4(Vector3.zero), Vector3.zero);
            }
            Vector3 min = m.MultiplyPoint3x4(points[0]), max = min;
            foreach (Vector3 p0 in points)
            {
                Vector3 p = m.MultiplyPoint3x4(p0);
                min = Vector3.Min(min, p);
                max = Vector3.Max(max, p);
            }
            return new Bounds((min + max) * 0.5f, max - min);
        }

        internal static Bounds TransformBounds(Bounds b, Matrix4x4 m)
        {
            Vector3 c = b.center, e = b.extents;
            Vector3[] corners = new Vector3[8];
            for (int i = 0; i < 8; i++)
            {
                corners[i] = new Vector3(c.x + ((i & 1) == 0 ? -e.x : e.x), c.y + ((i & 2) == 0 ? -e.y : e.y), c.z + ((i & 4) == 0 ? -e.z : e.z));
            }
            return BoundsOf(corners, m);
        }
    }

    // Unity's built-in primitive meshes: Cube 1x1x1, Sphere diameter 1, Capsule and Cylinder height 2 and
    // diameter 1, Plane 10x10 facing up (y), Quad 1x1 facing -z.
    internal static class PrimitiveMeshes
    {
        static readonly Dictionary<PrimitiveType, Mesh> meshes = new Dictionary<PrimitiveType, Mesh>();

        internal static void Clear()
        {
            meshes.Clear();
        }

        internal static Mesh Get(PrimitiveType type)
        {
            Mesh m;
            if (!meshes.TryGetValue(type, out m) || m.destroyed)
            {
                m = Make(type);
                meshes[type] = m;
            }
            return m;
        }

        static Mesh Make(PrimitiveType type)
        {
            List<Vector3> v = new List<Vector3>();
            List<Vector3> n = new List<Vector3>();
            List<Vector2> u = new List<Vector2>();
            List<int> t = new List<int>();
            switch (type)
            {
                case PrimitiveType.Cube:
                    foreach (Vector3 normal in new[] { Vector3.forward, Vector3.back, Vector3.up, Vector3.down, Vector3.right, Vector3.left })
                    {
                        Vector3 vAxis = Mathf.Abs(normal.y) > 0.5f ? Vector3.forward : Vector3.up;
                        Vector3 uAxis = Vector3.Cross(normal, vAxis);
                        Face(v, n, u, t, normal * 0.5f, uAxis, vAxis, normal);
                    }
                    break;
                case PrimitiveType.Quad:
                    Face(v, n, u, t, Vector3.zero, Vector3.right, Vector3.up, Vector3.back);
                    break;
                case PrimitiveType.Plane:
                    for (int j = 0; j <= 10; j++)
                    {
                        for (int i = 0; i <= 10; i++)
                        {
                            v.Add(new Vector3(5f - i, 0f, 5f - j));
                            n.Add(Vector3.up);
                            u.Add(new Vector2(i / 10f, j / 10f));
                        }
                    }
                    for (int j = 0; j < 10; j++)
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            Quad(t, j * 11 + i, j * 11 + i + 1, (j + 1) * 11 + i, (j + 1) * 11 + i + 1);
                        }
                    }
                    break;
                case PrimitiveType.Sphere:
                    // This sphere has 18 rings (17 latitudes plus a duplicate at the equator) of
                    // 25 vertices, 450 in all. Its vertex and triangle counts differ from Unity's
                    // built-in sphere, which has 515 vertices.
                    Rings(v, n, u, t, 16, 24, delegate (float theta) { return 0f; });
                    break;
                case PrimitiveType.Capsule:
                    // The same 18 rings of 25 give this capsule 450 vertices, while Unity's
                    // built-in capsule has 550, so the counts differ.
                    Rings(v, n, u, t, 16, 24, delegate (float theta) { return theta <= Mathf.PI / 2f + 1e-4f ? 0.5f : -0.5f; });
                    break;
                case PrimitiveType.Cylinder:
                    // This cylinder has 102 vertices: 50 around the side, plus a centre and 25 rim
                    // vertices on each cap. Unity's built-in cylinder has 88.
                    Cylinder(v, n, u, t, 24);
                    break;
            }
            return Mesh.Build(type.ToString(), v, n, u, t);
        }

        static void Face(List<Vector3> v, List<Vector3> n, List<Vector2> u, List<int> t, Vector3 c, Vector3 uAxis, Vector3 vAxis, Vector3 normal)
        {
            int b = v.Count;
            v.Add(c - uAxis * 0.5f - vAxis * 0.5f);
            v.Add(c + uAxis * 0.5f - vAxis * 0.5f);
            v.Add(c - uAxis * 0.5f + vAxis * 0.5f);
            v.Add(c + uAxis * 0.5f + vAxis * 0.5f);
            for (int i = 0; i < 4; i++)
            {
                n.Add(normal);
            }
            u.Add(new Vector2(0f, 0f));
            u.Add(new Vector2(1f, 0f));
            u.Add(new Vector2(0f, 1f));
            u.Add(new Vector2(1f, 1f));
            Quad(t, b, b + 1, b + 2, b + 3);
        }

        // A cell with corners a (0,0), b (1,0), c (0,1), d (1,1); Mesh.Build fixes the winding.
        static void Quad(List<int> t, int a, int b, int c, int d)
        {
            t.Add(a);
            t.Add(c);
            t.Add(d);
            t.Add(a);
            t.Add(d);
            t.Add(b);
        }

        // Latitude rings from the top (theta 0) to the bottom (theta pi), radius 0.5, shifted up or down by yShift.
        static void Rings(List<Vector3> v, List<Vector3> n, List<Vector2> u, List<int> t, int lat, int lon, Func<float, float> yShift)
        {
            List<float> thetas = new List<float>();
            for (int i = 0; i <= lat; i++)
            {
                thetas.Add(Mathf.PI * i / lat);
                if (i == lat / 2)
                {
                    thetas.Add(Mathf.PI * i / lat + 1e-3f);
                }
            }
            int rowStart = 0;
            for (int r = 0; r < thetas.Count; r++)
            {
                float theta = thetas[r];
                float shift = yShift(theta);
                for (int j = 0; j <= lon; j++)
                {
                    float phi = 2f * Mathf.PI * j / lon;
                    Vector3 dir = new Vector3(Mathf.Sin(theta) * Mathf.Cos(phi), Mathf.Cos(theta), Mathf.Sin(theta) * Mathf.Sin(phi));
                    v.Add(dir * 0.5f + new Vector3(0f, shift, 0f));
                    n.Add(dir);
                    u.Add(new Vector2((float)j / lon, 1f - (float)r / (thetas.Count - 1)));
                }
                if (r > 0)
                {
                    int prev = rowStart - (lon + 1);
                    for (int j = 0; j < lon; j++)
                    {
                        Quad(t, prev + j, prev + j + 1, rowStart + j, rowStart + j + 1);
                    }
                }
                rowStart += lon + 1;
            }
        }

        static void Cylinder(List<Vector3> v, List<Vector3> n, List<Vector2> u, List<int> t, int lon)
        {
            for (int j = 0; j <= lon; j++)
            {
                float phi = 2f * Mathf.PI * j / lon;
                Vector3 dir = new Vector3(Mathf.Cos(phi), 0f, Mathf.Sin(phi));
                v.Add(dir * 0.5f + Vector3.up);
                v.Add(dir * 0.5f + Vector3.down);
                n.Add(dir);
                n.Add(dir);
                u.Add(new Vector2((float)j / lon, 1f));
                u.Add(new Vector2((float)j / lon, 0f));
            }
            for (int j = 0; j < lon; j++)
            {
                Quad(t, 2 * j, 2 * j + 2, 2 * j + 1, 2 * j + 3);
            }
            foreach (float y in new[] { 1f, -1f })
            {
                Vector3 normal = new Vector3(0f, y, 0f);
                int center = v.Count;
                v.Add(normal);
                n.Add(normal);
                u.Add(new Vector2(0.5f, 0.5f));
                for (int j = 0; j <= lon; j++)
                {
                    float phi = 2f * Mathf.PI * j / lon;
                    v.Add(new Vector3(Mathf.Cos(phi) * 0.5f, y, Mathf.Sin(phi) * 0.5f));
                    n.Add(normal);
                    u.Add(new Vector2(Mathf.Cos(phi) * 0.5f + 0.5f, Mathf.Sin(phi) * 0.5f + 0.5f));
                }
                for (int j = 0; j < lon; j++)
                {
                    t.Add(center);
                    t.Add(center + 1 + j);
                    t.Add(center + 2 + j);
                }
            }
        }
    }
}
