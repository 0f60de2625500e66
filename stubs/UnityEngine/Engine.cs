// Stand-in for Unity's player loop (class Engine, not a Unity type: the player and the tests drive it), Time, and
// the coroutine types YieldInstruction, Coroutine and AsyncOperation.
// Engine.Frame() runs one frame in Unity's order: Time, Input.BeginFrame, Start, Update, coroutines,
// LateUpdate, GUI.RunFrame (OnGUI handlers), Input.EndFrame, end-of-frame destroys. Script exceptions are printed
// through Debug.LogException and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 30f;

        internal static readonly List<GameObject> allObjects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static int loading;
        static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo> messageCache = new Dictionary<string, MethodInfo>();
        static readonly Dictionary<string, Type> scriptTypes = new Dictionary<string, Type>();

        public static bool QuitRequested { get; set; }

        // A fresh start: destroys every object (OnDisable/OnDestroy run), clears the scene, pending destroys,
        // Time, the PlayerPrefs cache (read again from the file on first use), the Resources cache, the default
        // material and primitive meshes, the quit flag, Input and GUI. The settings (see ResetSettings) are kept. On
        // Android the phone's shared storage has its Pictures folder, /sdcard/Pictures, as on a phone.
        public static void Reset()
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                try
                {
                    System.IO.Directory.CreateDirectory("/sdcard/Pictures");
                }
                catch (Exception)
                {
                }
            }
            loading = 0;
            foreach (GameObject go in allObjects.ToArray())
            {
                if (go.transform.parent == null)
                {
                    try
                    {
                        go.DestroyNow();
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                    }
                }
            }
            allObjects.Clear();
            behaviours.Clear();
            pendingDestroys.Clear();
            Time.Reset();
            PlayerPrefs.ResetCache();
            Resources.ResetCache();
            Material.ResetDefault();
            PrimitiveMeshes.Clear();
            WebCamTexture.StopAll();
            QuitRequested = false;
            Input.Reset();
            GUI.Reset();
        }

        // Restores the settings that Reset keeps (Application platform/language/persistentDataPath, Screen size and
        // dpi, Resources.Root, WebCamTexture.FrameColor, Animation.ClipLength, AndroidJavaObject.JavaSide).
        public static void ResetSettings()
        {
            Application.ResetSettings();
            Screen.ResetSettings();
            Resources.Root = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");
            WebCamTexture.FrameColor = new Color(0.5f, 0.5f, 0.5f, 1f);
            Animation.ClipLength = 1f;
            AndroidJavaObject.JavaSide = null;
        }

        // Scene building: between BeginLoad and EndLoad, AddComponent and SetActive do not call Awake/OnEnable, so
        // the builder can set the inspector fields first (as Unity loads a scene); EndLoad then wakes everything.
        public static void BeginLoad()
        {
            loading++;
        }

        public static void EndLoad()
        {
            if (loading > 0)
            {
                loading--;
            }
            if (loading == 0)
            {
                foreach (GameObject go in allObjects.ToArray())
                {
                    if (go.transform.parent == null)
                    {
                        Refresh(go);
                    }
                }
            }
        }

        public static void Frame()
        {
            Time.Advance();
            Input.BeginFrame();
            Physics.SendCollisionStay();

            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (!b.started && b.awoken && b.isActiveAndEnabled)
                {
                    b.started = true;
                    CallMessage(b, "Start");
                }
            }
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.started && b.isActiveAndEnabled)
                {
                    CallMessage(b, "Update");
                }
            }
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.destroyed || b.coroutines.Count == 0)
                {
                    continue;
                }
                foreach (Coroutine co in b.coroutines.ToArray())
                {
                    if (!co.done && co.lastStepFrame < Time.frameCount && co.Ready())
                    {
                        co.Step();
                    }
                }
            }
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.started && b.isActiveAndEnabled)
                {
                    CallMessage(b, "LateUpdate");
                }
            }

            List<Action> handlers = new List<Action>();
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                MethodInfo m = FindMessage(b.GetType(), "OnGUI", null);
                if (m != null && m.GetParameters().Length == 0 && b.isActiveAndEnabled)
                {
                    MonoBehaviour target = b;
                    handlers.Add(delegate
                    {
                        if (target.isActiveAndEnabled)
                        {
                            Invoke(target, m, new object[0]);
                        }
                    });
                }
            }
            GUI.RunFrame(handlers);
            Input.EndFrame();
            RunDestroys();
        }

        public static void Frames(int n)
        {
            for (int i = 0; i < n && !QuitRequested; i++)
            {
                Frame();
            }
        }

        // Sends OnApplicationQuit to every script, as Unity does when the player ends.
        public static void ApplicationQuit()
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (!b.destroyed)
                {
                    CallMessage(b, "OnApplicationQuit");
                }
            }
        }

        // Activation state: Awake on the first activation, OnEnable/OnDisable as the enabled state changes.
        internal static void Refresh(GameObject go)
        {
            if (loading > 0 || go == null || go.destroyed)
            {
                return;
            }
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (b == null || b.destroyed)
                {
                    continue;
                }
                if (!b.awoken && go.activeInHierarchy)
                {
                    b.awoken = true;
                    CallMessage(b, "Awake");
                }
                bool run = !b.destroyed && b.enabledFlag && go.activeInHierarchy;
                if (run && !b.onEnabled)
                {
                    b.onEnabled = true;
                    CallMessage(b, "OnEnable");
                }
                else if (!run && b.onEnabled)
                {
                    b.onEnabled = false;
                    CallMessage(b, "OnDisable");
                }
                if (!go.activeInHierarchy)
                {
                    b.StopAllCoroutines();
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                Refresh(child.gameObject);
            }
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            foreach (KeyValuePair<Object, float> p in pendingDestroys)
            {
                if (ReferenceEquals(p.Key, obj) && p.Value <= Time.time + delay)
                {
                    return;
                }
            }
            pendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        static void RunDestroys()
        {
            foreach (KeyValuePair<Object, float> p in pendingDestroys.ToArray())
            {
                if (p.Value <= Time.time + 1e-4f)
                {
                    pendingDestroys.Remove(p);
                    if (!p.Key.destroyed)
                    {
                        try
                        {
                            p.Key.DestroyNow();
                        }
                        catch (Exception e)
                        {
                            Debug.LogException(e);
                        }
                    }
                }
            }
        }

        // Reflection helpers for messages (any access level, with no parameter or one)

        internal static MethodInfo FindMessage(Type type, string name, object value)
        {
            string key = type.FullName + ":" + name + ":" + (value != null);
            MethodInfo found;
            if (messageCache.TryGetValue(key, out found))
            {
                return found;
            }
            MethodInfo zero = null, one = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && (zero == null || one == null); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition)
                    {
                        continue;
                    }
                    int n = m.GetParameters().Length;
                    if (n == 0 && zero == null)
                    {
                        zero = m;
                    }
                    else if (n == 1 && one == null && (value == null || Accepts(m.GetParameters()[0].ParameterType, value)))
                    {
                        one = m;
                    }
                }
            }
            found = value != null ? (one ?? zero) : (zero ?? one);
            messageCache[key] = found;
            return found;
        }

        static bool Accepts(Type t, object value)
        {
            return t.IsInstanceOfType(value) || value is IConvertible && (t.IsPrimitive || t == typeof(string));
        }

        internal static object CoerceArgument(object value, Type type)
        {
            if (value == null)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type.IsInstanceOfType(value))
            {
                return value;
            }
            try
            {
                return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return value;
            }
        }

        internal static void CallMessage(MonoBehaviour b, string name)
        {
            MethodInfo m = FindMessage(b.GetType(), name, null);
            if (m != null && m.GetParameters().Length == 0)
            {
                Invoke(b, m, new object[0]);
            }
        }

        internal static void Invoke(MonoBehaviour b, MethodInfo m, object[] args)
        {
            object result;
            try
            {
                result = m.Invoke(m.IsStatic ? null : b, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return;
            }
            // Any message whose method returns an IEnumerator is run as a coroutine here, Update
            // and LateUpdate included; Unity accepts a coroutine only for some messages, such as
            // Start, and for Update it logs an error instead of running the routine.
            IEnumerator routine = result as IEnumerator;
            if (routine != null && !b.destroyed && b.gameObject.activeInHierarchy)
            {
                Coroutine co = new Coroutine(b, routine);
                b.coroutines.Add(co);
                co.Step();
            }
        }

        internal static Type FindScriptType(string name)
        {
            Type found;
            if (scriptTypes.TryGetValue(name, out found))
            {
                return found;
            }
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = a.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (Type t in types)
                {
                    if (t != null && (t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
                    {
                        found = t;
                        break;
                    }
                }
                if (found != null)
                {
                    break;
                }
            }
            scriptTypes[name] = found;
            return found;
        }

        internal static Object[] FindObjects(Type type, bool includeInactive)
        {
            List<Object> result = new List<Object>();
            foreach (GameObject go in allObjects.ToArray())
            {
                if (go.destroyed || !(includeInactive || go.activeInHierarchy))
                {
                    continue;
                }
                if (type.IsInstanceOfType(go))
                {
                    result.Add(go);
                    continue;
                }
                foreach (Component c in go.components)
                {
                    if (!c.destroyed && type.IsInstanceOfType(c))
                    {
                        result.Add(c);
                    }
                }
            }
            Type element = typeof(Object).IsAssignableFrom(type) ? type : typeof(Object);
            Object[] array = (Object[])Array.CreateInstance(element, result.Count);
            result.CopyTo(array);
            return array;
        }
    }

    public static class Time
    {
        static float scale = 1f;

        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static int frameCount { get; private set; }

        public static float timeScale
        {
            get { return scale; }
            set { scale = value < 0f ? 0f : value; }
        }

        internal static void Advance()
        {
            frameCount++;
            // Each frame advances every clock by exactly Engine.FrameTime, 1/30 s, and only
            // deltaTime and time are scaled, so 30 frames always give unscaledTime and
            // realtimeSinceStartup of 1; Unity measures the real time between frames, and its
            // realtimeSinceStartup follows the wall clock and is never set back to zero.
            unscaledDeltaTime = Engine.FrameTime;
            deltaTime = Engine.FrameTime * scale;
            time += deltaTime;
            unscaledTime += unscaledDeltaTime;
            realtimeSinceStartup += unscaledDeltaTime;
        }

        internal static void Reset()
        {
            scale = 1f;
            deltaTime = 0f;
            unscaledDeltaTime = 0f;
            time = 0f;
            unscaledTime = 0f;
            realtimeSinceStartup = 0f;
            frameCount = 0;
        }
    }

    public class YieldInstruction
    {
    }

    public class AsyncOperation : YieldInstruction
    {
        /// <summary>
        /// isDone starts true in this stub, so a coroutine that yields an AsyncOperation resumes on
        /// the next frame; in Unity an AsyncOperation reports done only once its load or request
        /// has finished.
        /// </summary>
        internal bool finished = true;

        public bool isDone
        {
            get { return finished; }
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitingFor;
        internal bool done;
        internal int lastStepFrame = -1;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        internal void Stop()
        {
            done = true;
            owner.coroutines.Remove(this);
        }

        internal bool Ready()
        {
            if (owner.destroyed || !owner.gameObject.activeInHierarchy)
            {
                Stop();
                return false;
            }
            object w = waitingFor;
            if (w is WWW)
            {
                return ((WWW)w).isDone;
            }
            if (w is AsyncOperation)
            {
                return ((AsyncOperation)w).isDone;
            }
            if (w is Coroutine)
            {
                return ((Coroutine)w).done;
            }
            return true;
        }

        // Runs the routine up to its next yield (nested IEnumerators run at once, as a nested coroutine).
        internal void Step()
        {
            lastStepFrame = Time.frameCount;
            while (!done)
            {
                IEnumerator top = stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Stop();
                    return;
                }
                if (!moved)
                {
                    stack.Pop();
                    if (stack.Count == 0)
                    {
                        Stop();
                        return;
                    }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator)
                {
                    stack.Push((IEnumerator)y);
                    continue;
                }
                waitingFor = y;
                if (y is Coroutine && ((Coroutine)y).done)
                {
                    continue;
                }
                return;
            }
        }
    }
}
