// Stand-in for Unity's Resources and TextAsset. Assets come from the folder `Resources` next to the running
// assembly (AppContext.BaseDirectory/Resources; the build copies 002_part/Resources there; Resources.Root may point
// elsewhere). A path has no extension, as in Unity: "patterns/1" finds patterns/1.png. By extension:
//   .prefab                                  -> GameObject (an inactive template, see below)
//   .png .jpg .jpeg .bmp .tga .gif .psd      -> Texture2D (name = file name without extension)
//   .txt .bytes .html .htm .xml .json .csv .yaml .shader .fnt -> TextAsset (text, bytes, name)
//   .wav .mp3 .ogg .aif .aiff                -> AudioClip (no sound)
// A missing asset gives null. The same path gives the same object until Engine.Reset.
//
// A prefab is a small text file, one statement a line (# starts a comment; tokens are split on spaces, the rest of
// the line is the value where one is expected):
//   primitive Cube|Sphere|Capsule|Cylinder|Plane|Quad   mesh, renderer with the default material and collider,
//                                                       as GameObject.CreatePrimitive makes them
//   mesh Cube|Sphere|...   that mesh and renderer without a collider (a part of an imported model)
//   name <text>            the object's name (default: the file name for the root)
//   tag <text>             layer <int>             active true|false
//   position x y z         rotation x y z (Euler degrees)            scale x y z          (local values)
//   component <Type>       adds a component by type / script name (e.g. BoxCollider, Animation, object_properties)
//   set <Type> <member> <value>   sets a public field or property of that component: int, float, bool, string,
//                          enum, Vector2/3 ("x y z"), Color ("r g b [a]"), or an asset path for Texture/Material
//   color r g b [a]        the renderer's material colour (the template gets its own material)
//   texture <path>         the renderer's material main texture, loaded from Resources
//   shader <name>          the renderer's material shader
//   clip <name>            adds an animation take of that name to the Animation (added if missing)
//   child <name>           starts a child object, described by the lines up to its matching `end`
//   end
// The template is not part of the scene (it runs no scripts and Find does not see it); Instantiate copies it
// into the scene as an active object.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        internal byte[] data = new byte[0];

        public TextAsset()
        {
        }

        public string text
        {
            get
            {
                int skip = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(data, skip, data.Length - skip);
            }
        }

        public override string ToString()
        {
            return text;
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        static readonly string[] prefabExt = { ".prefab" };
        static readonly string[] imageExt = { ".png", ".jpg", ".jpeg", ".bmp", ".tga", ".gif", ".psd" };
        static readonly string[] textExt = { ".txt", ".bytes", ".html", ".htm", ".xml", ".json", ".csv", ".yaml", ".shader", ".fnt" };
        static readonly string[] audioExt = { ".wav", ".mp3", ".ogg", ".aif", ".aiff" };

        public static string Root { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");

        internal static void ResetCache()
        {
            cache.Clear();
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path) || !Directory.Exists(Root))
            {
                return null;
            }
            string rel = path.Replace('\\', '/').Trim('/');
            string dir = Path.Combine(Root, Path.GetDirectoryName(rel) ?? "");
            string file = Path.GetFileName(rel);
            if (!Directory.Exists(dir))
            {
                dir = FindDirIgnoreCase(Path.GetDirectoryName(rel));
                if (dir == null)
                {
                    return null;
                }
            }
            List<string> candidates = new List<string>();
            foreach (string f in Directory.GetFiles(dir))
            {
                if (Path.GetFileNameWithoutExtension(f) == file && Kind(f) != null)
                {
                    candidates.Add(f);
                }
            }
            if (candidates.Count == 0)
            {
                foreach (string f in Directory.GetFiles(dir))
                {
                    if (string.Equals(Path.GetFileNameWithoutExtension(f), file, StringComparison.OrdinalIgnoreCase) && Kind(f) != null)
                    {
                        candidates.Add(f);
                    }
                }
            }
            candidates.Sort((a, b) => Rank(a).CompareTo(Rank(b)));
            foreach (string f in candidates)
            {
                if (systemTypeInstance.IsAssignableFrom(Kind(f)))
                {
                    return LoadFile(f);
                }
            }
            return null;
        }

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            List<Object> result = new List<Object>();
            string dir = Path.Combine(Root, (path ?? "").Replace('\\', '/').Trim('/'));
            if (Directory.Exists(dir))
            {
                List<string> files = new List<string>(Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
                files.Sort(StringComparer.Ordinal);
                foreach (string f in files)
                {
                    Type kind = Kind(f);
                    if (kind != null && systemTypeInstance.IsAssignableFrom(kind))
                    {
                        Object o = LoadFile(f);
                        if (o != null)
                        {
                            result.Add(o);
                        }
                    }
                }
            }
            else
            {
                Object single = Load(path, systemTypeInstance);
                if (single != null)
                {
                    result.Add(single);
                }
            }
            Type element = typeof(Object).IsAssignableFrom(systemTypeInstance) ? systemTypeInstance : typeof(Object);
            Object[] array = (Object[])Array.CreateInstance(element, result.Count);
            result.CopyTo(array);
            return array;
        }

        static string FindDirIgnoreCase(string rel)
        {
            string dir = Root;
            foreach (string part in (rel ?? "").Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string next = null;
                foreach (string d in Directory.GetDirectories(dir))
                {
                    if (string.Equals(Path.GetFileName(d), part, StringComparison.OrdinalIgnoreCase))
                    {
                        next = d;
                        break;
                    }
                }
                if (next == null)
                {
                    return null;
                }
                dir = next;
            }
            return dir;
        }

        static Type Kind(string file)
        {
            string ext = Path.GetExtension(file).ToLowerInvariant();
            if (Array.IndexOf(prefabExt, ext) >= 0)
            {
                return typeof(GameObject);
            }
            if (Array.IndexOf(imageExt, ext) >= 0)
            {
                return typeof(Texture2D);
            }
            if (Array.IndexOf(textExt, ext) >= 0)
            {
                return typeof(TextAsset);
            }
            if (Array.IndexOf(audioExt, ext) >= 0)
            {
                return typeof(AudioClip);
            }
            return null;
        }

        static int Rank(string file)
        {
            Type k = Kind(file);
            return k == typeof(GameObject) ? 0 : k == typeof(Texture2D) ? 1 : k == typeof(TextAsset) ? 2 : 3;
        }

        static Object LoadFile(string file)
        {
            string key = Path.GetFullPath(file);
            Object o;
            if (cache.TryGetValue(key, out o) && o != null)
            {
                return o;
            }
            string name = Path.GetFileNameWithoutExtension(file);
            Type kind = Kind(file);
            try
            {
                if (kind == typeof(Texture2D))
                {
                    o = Texture2D.FromFile(file);
                }
                else if (kind == typeof(TextAsset))
                {
                    TextAsset t = new TextAsset();
                    t.data = File.ReadAllBytes(file);
                    t.name = name;
                    o = t;
                }
                else if (kind == typeof(AudioClip))
                {
                    // The clip gets only a name. Its file is never read, so it has no samples and
                    // no length, unlike Unity, which imports the audio data.
                    AudioClip clip = new AudioClip();
                    clip.name = name;
                    o = clip;
                }
                else
                {
                    o = PrefabReader.Read(file, name);
                }
            }
            catch (Exception e)
            {
                Debug.LogError("Resources: cannot load " + file + ": " + e.Message);
                return null;
            }
            cache[key] = o;
            return o;
        }
    }

    // Builds a prefab template from the text format described at the top of this file.
    internal static class PrefabReader
    {
        internal static GameObject Read(string file, string name)
        {
            string[] lines = File.ReadAllLines(file, Encoding.UTF8);
            int i = 0;
            Engine.loading++;
            try
            {
                return ReadObject(lines, ref i, name, null, file);
            }
            finally
            {
                Engine.loading--;
            }
        }

        static GameObject ReadObject(string[] lines, ref int i, string name, Transform parent, string file)
        {
            GameObject go = new GameObject(name, true);
            if (parent != null)
            {
                go.transform.SetParentRaw(parent);
            }
            for (; i < lines.Length; i++)
            {
                string line = lines[i];
                int hash = line.IndexOf('#');
                if (hash >= 0)
                {
                    line = line.Substring(0, hash);
                }
                line = line.Trim();
                if (line.Length == 0)
                {
                    continue;
                }
                int sp = line.IndexOf(' ');
                string word = sp < 0 ? line : line.Substring(0, sp);
                string rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
                try
                {
                    switch (word)
                    {
                        case "end":
                            return go;
                        case "child":
                            i++;
                            ReadObject(lines, ref i, rest, go.transform, file);
                            break;
                        case "primitive":
                        case "mesh":
                            AddPrimitive(go, (PrimitiveType)Enum.Parse(typeof(PrimitiveType), rest, true), word == "primitive");
                            break;
                        case "name":
                            go.name = rest;
                            break;
                        case "tag":
                            go.tag = rest;
                            break;
                        case "layer":
                            go.layer = int.Parse(rest, CultureInfo.InvariantCulture);
                            break;
                        case "active":
                            go.activeSelfFlag = bool.Parse(rest);
                            break;
                        case "position":
                            go.transform.localPosition = Vec3(rest);
                            break;
                        case "rotation":
                            go.transform.localRotation = Quaternion.Euler(Vec3(rest));
                            break;
                        case "scale":
                            go.transform.localScale = Vec3(rest);
                            break;
                        case "component":
                            Type t = Engine.FindScriptType(rest);
                            if (t == null)
                            {
                                throw new Exception("no component type " + rest);
                            }
                            if (go.GetComponent(t) == null || t == typeof(Transform))
                            {
                                go.AddComponentRaw(t);
                            }
                            break;
                        case "set":
                            SetMember(go, rest);
                            break;
                        case "color":
                            OwnMaterial(go).color = ParseValue(typeof(Color), rest) is Color c ? c : Color.white;
                            break;
                        case "texture":
                            OwnMaterial(go).mainTexture = Resources.Load(rest, typeof(Texture)) as Texture;
                            break;
                        case "shader":
                            OwnMaterial(go).shader = Shader.Find(rest);
                            break;
                        case "clip":
                            Animation anim = go.GetComponent<Animation>() ?? (Animation)go.AddComponentRaw(typeof(Animation));
                            anim.AddClip(new AnimationClip { name = rest }, rest);
                            break;
                        default:
                            throw new Exception("unknown statement '" + word + "'");
                    }
                }
                catch (Exception e)
                {
                    Debug.LogError("Prefab " + file + " line " + (i + 1) + ": " + e.Message);
                }
            }
            return go;
        }

        static void AddPrimitive(GameObject go, PrimitiveType type, bool collider)
        {
            ((MeshFilter)go.AddComponentRaw(typeof(MeshFilter))).sharedMesh = PrimitiveMeshes.Get(type);
            ((MeshRenderer)go.AddComponentRaw(typeof(MeshRenderer))).sharedMaterial = Material.DefaultMaterial;
            if (!collider)
            {
                return;
            }
            switch (type)
            {
                case PrimitiveType.Cube:
                    go.AddComponentRaw(typeof(BoxCollider));
                    break;
                case PrimitiveType.Sphere:
                    go.AddComponentRaw(typeof(SphereCollider));
                    break;
                case PrimitiveType.Capsule:
                case PrimitiveType.Cylinder:
                    go.AddComponentRaw(typeof(CapsuleCollider));
                    break;
                default:
                    go.AddComponentRaw(typeof(MeshCollider));
                    break;
            }
        }

        static Material OwnMaterial(GameObject go)
        {
            Renderer r = go.GetComponent<Renderer>() ?? (Renderer)go.AddComponentRaw(typeof(MeshRenderer));
            if (r.sharedMaterial == null)
            {
                r.sharedMaterial = Material.DefaultMaterial;
            }
            Material m = r.sharedMaterial;
            if (ReferenceEquals(m, Material.DefaultMaterial))
            {
                m = new Material(m);
                m.name = go.name;
                r.sharedMaterial = m;
            }
            return m;
        }

        static Vector3 Vec3(string s)
        {
            float[] f = Floats(s);
            return new Vector3(f.Length > 0 ? f[0] : 0f, f.Length > 1 ? f[1] : 0f, f.Length > 2 ? f[2] : 0f);
        }

        static float[] Floats(string s)
        {
            string[] parts = s.Split(new[] { ' ', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            float[] f = new float[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                f[i] = float.Parse(parts[i], CultureInfo.InvariantCulture);
            }
            return f;
        }

        static void SetMember(GameObject go, string rest)
        {
            string[] parts = rest.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 2)
            {
                throw new Exception("set needs a component, a member and a value");
            }
            Component c = go.GetComponent(parts[0]);
            if (c == null)
            {
                Type t = Engine.FindScriptType(parts[0]);
                c = t == null ? null : go.GetComponent(t);
            }
            if (c == null)
            {
                throw new Exception("no component " + parts[0] + " on " + go.name);
            }
            string value = parts.Length > 2 ? parts[2] : "";
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo f = c.GetType().GetField(parts[1], flags);
            if (f != null)
            {
                f.SetValue(c, ParseValue(f.FieldType, value));
                return;
            }
            PropertyInfo p = c.GetType().GetProperty(parts[1], flags);
            if (p == null || !p.CanWrite)
            {
                throw new Exception("no member " + parts[1] + " on " + parts[0]);
            }
            p.SetValue(c, ParseValue(p.PropertyType, value));
        }

        internal static object ParseValue(Type t, string s)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            if (t == typeof(string) || t == typeof(object))
            {
                return s;
            }
            if (t == typeof(int))
            {
                return int.Parse(s, ci);
            }
            if (t == typeof(float))
            {
                return float.Parse(s, ci);
            }
            if (t == typeof(double))
            {
                return double.Parse(s, ci);
            }
            if (t == typeof(bool))
            {
                return bool.Parse(s);
            }
            if (t.IsEnum)
            {
                return Enum.Parse(t, s, true);
            }
            if (t == typeof(Vector3))
            {
                return Vec3(s);
            }
            if (t == typeof(Vector2))
            {
                float[] f = Floats(s);
                return new Vector2(f[0], f[1]);
            }
            if (t == typeof(Color))
            {
                float[] f = Floats(s);
                return new Color(f[0], f[1], f[2], f.Length > 3 ? f[3] : 1f);
            }
            if (typeof(Object).IsAssignableFrom(t))
            {
                return Resources.Load(s, t);
            }
            return Convert.ChangeType(s, t, ci);
        }
    }
}
