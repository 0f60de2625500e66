// Stand-in for Unity's Application (platform, language and persistentDataPath settable by the player and the
// tests; OpenURL prints "OpenURL: <url>"; Quit sets Engine.QuitRequested; user authorization is granted),
// PlayerPrefs (kept in <persistentDataPath>/PlayerPrefs.txt, so a setting survives a restart), SystemInfo (plain
// constants of a phone), Debug (one line per call: Log to stdout, errors and exceptions to stderr; with
// the environment variable STANDIN_TRACE set, an exception line carries its whole stack trace) and
// the enums RuntimePlatform, SystemLanguage, UserAuthorization, DeviceType, NPOTSupport.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        OSXWebPlayer = 3,
        OSXDashboardPlayer = 4,
        WindowsWebPlayer = 5,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        PS3 = 9,
        XBOX360 = 10,
        Android = 11,
        NaCl = 12,
        LinuxPlayer = 13,
        FlashPlayer = 15,
        LinuxEditor = 16,
        WebGLPlayer = 17,
        MetroPlayerX86 = 18,
        MetroPlayerX64 = 19,
        MetroPlayerARM = 20,
        WP8Player = 21,
        BB10Player = 22,
        BlackBerryPlayer = 22,
        TizenPlayer = 23,
        PSP2 = 24,
        PS4 = 25,
        XboxOne = 27,
        SamsungTVPlayer = 28
    }

    public enum SystemLanguage
    {
        Afrikaans = 0,
        Arabic = 1,
        Basque = 2,
        Belarusian = 3,
        Bulgarian = 4,
        Catalan = 5,
        Chinese = 6,
        Czech = 7,
        Danish = 8,
        Dutch = 9,
        English = 10,
        Estonian = 11,
        Faroese = 12,
        Finnish = 13,
        French = 14,
        German = 15,
        Greek = 16,
        Hebrew = 17,
        Hungarian = 18,
        Hugarian = 18,
        Icelandic = 19,
        Indonesian = 20,
        Italian = 21,
        Japanese = 22,
        Korean = 23,
        Latvian = 24,
        Lithuanian = 25,
        Norwegian = 26,
        Polish = 27,
        Portuguese = 28,
        Romanian = 29,
        Russian = 30,
        SerboCroatian = 31,
        Slovak = 32,
        Slovenian = 33,
        Spanish = 34,
        Swedish = 35,
        Thai = 36,
        Turkish = 37,
        Ukrainian = 38,
        Vietnamese = 39,
        ChineseSimplified = 40,
        ChineseTraditional = 41,
        Unknown = 42
    }

    [Flags]
    public enum UserAuthorization
    {
        WebCam = 1,
        Microphone = 2
    }

    public enum DeviceType
    {
        Handheld = 1
    }

    public enum NPOTSupport
    {
        Full = 2
    }

    public static class Application
    {
        static string dataDir = Path.GetFullPath("./data");

        /// <summary>
        /// These are settable here so a run can pose as another platform or language; in Unity,
        /// platform, systemLanguage and persistentDataPath are read-only.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;

        /// <summary>
        /// The getter creates the folder on each read and ignores a failure to do so; Unity's path
        /// comes from the device and cannot be set.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                try
                {
                    Directory.CreateDirectory(dataDir);
                }
                catch (Exception)
                {
                }
                return dataDir;
            }
            set { dataDir = Path.GetFullPath(value); }
        }

        public static void OpenURL(string url)
        {
            Console.Out.WriteLine("OpenURL: " + url);
            Console.Out.Flush();
        }

        /// <summary>
        /// Unity closes the player; here only Engine.QuitRequested is set, and this call returns
        /// normally.
        /// </summary>
        public static void Quit()
        {
            Engine.QuitRequested = true;
        }

        public static AsyncOperation RequestUserAuthorization(UserAuthorization mode)
        {
            return new AsyncOperation();
        }

        internal static void ResetSettings()
        {
            platform = RuntimePlatform.Android;
            systemLanguage = SystemLanguage.English;
            dataDir = Path.GetFullPath("./data");
        }
    }

    // Stored as lines "<kind>\t<key>\t<value>" (kind i, f or s; tab, newline and backslash escaped) in
    // <persistentDataPath>/PlayerPrefs.txt; read on first use after Engine.Reset, written on every change.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string loadedFrom;
        static readonly object sync = new object();

        static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
        }

        /// <summary>
        /// The file is reloaded whenever persistentDataPath points elsewhere, so changing the path
        /// swaps in the settings stored under the new folder; Unity keeps preferences apart from
        /// persistentDataPath.
        /// </summary>
        static Dictionary<string, object> Values
        {
            get
            {
                string path = FilePath;
                if (values == null || loadedFrom != path)
                {
                    values = Load(path);
                    loadedFrom = path;
                }
                return values;
            }
        }

        internal static void ResetCache()
        {
            lock (sync)
            {
                values = null;
                loadedFrom = null;
            }
        }

        static Dictionary<string, object> Load(string path)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            if (!File.Exists(path))
            {
                return d;
            }
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3)
                {
                    continue;
                }
                string key = Unescape(parts[1]), v = Unescape(parts[2]);
                switch (parts[0])
                {
                    case "i":
                        int i;
                        if (int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
                        {
                            d[key] = i;
                        }
                        break;
                    case "f":
                        float f;
                        if (float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
                        {
                            d[key] = f;
                        }
                        break;
                    default:
                        d[key] = v;
                        break;
                }
            }
            return d;
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else
                {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }

        static void Write()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> p in values)
            {
                string kind = p.Value is int ? "i" : p.Value is float ? "f" : "s";
                string v = p.Value is float ? ((float)p.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(p.Value, CultureInfo.InvariantCulture);
                sb.Append(kind).Append('\t').Append(Escape(p.Key)).Append('\t').Append(Escape(v)).Append('\n');
            }
            File.WriteAllText(loadedFrom, sb.ToString(), new UTF8Encoding(false));
        }

        /// <summary>
        /// Unity keeps changes in memory until Save or quit; here every Set and DeleteAll rewrites
        /// the whole file at once.
        /// </summary>
        static void Set(string key, object value)
        {
            lock (sync)
            {
                Values[key] = value;
                Write();
            }
        }

        static T Get<T>(string key, T defaultValue)
        {
            lock (sync)
            {
                object v;
                return key != null && Values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
            }
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static int GetInt(string key)
        {
            return Get(key, 0);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value);
        }

        public static float GetFloat(string key)
        {
            return Get(key, 0f);
        }

        public static void SetString(string key, string value)
        {
            Set(key, value ?? "");
        }

        public static string GetString(string key)
        {
            return Get(key, "");
        }

        public static void DeleteAll()
        {
            lock (sync)
            {
                Values.Clear();
                Write();
            }
        }

        /// <summary>
        /// Reading Values first loads the file if needed, so loadedFrom is set before Write uses it
        /// as the target.
        /// </summary>
        public static void Save()
        {
            lock (sync)
            {
                Dictionary<string, object> unused = Values;
                Write();
            }
        }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier { get { return "5e6f0a1b2c3d4e5f60718293a4b5c6d7"; } }
        public static string deviceModel { get { return "Stand-in Phone"; } }
        public static string deviceName { get { return "stand-in"; } }
        public static DeviceType deviceType { get { return DeviceType.Handheld; } }
        public static string operatingSystem { get { return "Android OS 4.4.2 / API-19"; } }
        public static string processorType { get { return "ARMv7 VFPv3 NEON"; } }
        public static int processorCount { get { return 4; } }
        public static int systemMemorySize { get { return 1024; } }
        public static int graphicsMemorySize { get { return 256; } }
        public static string graphicsDeviceName { get { return "Stand-in GPU"; } }
        public static string graphicsDeviceVendor { get { return "Stand-in"; } }
        public static int graphicsDeviceID { get { return 0; } }
        public static int graphicsDeviceVendorID { get { return 0; } }
        public static string graphicsDeviceVersion { get { return "OpenGL ES 2.0"; } }
        public static int graphicsShaderLevel { get { return 30; } }
        public static int graphicsPixelFillrate { get { return -1; } }
        public static NPOTSupport npotSupport { get { return NPOTSupport.Full; } }
        public static int supportedRenderTargetCount { get { return 1; } }
        public static bool supports3DTextures { get { return false; } }
        public static bool supportsAccelerometer { get { return true; } }
        public static bool supportsComputeShaders { get { return false; } }
        public static bool supportsGyroscope { get { return true; } }
        public static bool supportsImageEffects { get { return true; } }
        public static bool supportsInstancing { get { return false; } }
        public static bool supportsLocationService { get { return true; } }
        public static bool supportsRenderTextures { get { return true; } }
        public static bool supportsRenderToCubemap { get { return true; } }
        public static bool supportsShadows { get { return true; } }
        public static bool supportsSparseTextures { get { return false; } }
        public static int supportsStencil { get { return 1; } }
        public static bool supportsVibration { get { return true; } }
    }

    /// <summary>
    /// Unity writes each message with its stack trace to the console and log; here a message is one
    /// line, with its line breaks turned into " | ".
    /// </summary>
    public static class Debug
    {
        static string Line(object message)
        {
            string s = message == null ? "Null" : Convert.ToString(message, CultureInfo.InvariantCulture);
            return s.Replace("\r\n", " | ").Replace("\n", " | ").Replace("\r", " | ");
        }

        public static void Log(object message)
        {
            Console.Out.WriteLine(Line(message));
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("Error: " + Line(message));
        }

        public static void LogException(Exception exception)
        {
            if (exception == null)
            {
                return;
            }
            string where = "";
            System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(exception, false);
            // Frame 0 of the exception's trace is where it was thrown, so the short form names
            // only that method; Unity shows the whole trace.
            System.Diagnostics.StackFrame frame = trace.FrameCount > 0 ? trace.GetFrame(0) : null;
            System.Reflection.MethodBase m = frame == null ? null : frame.GetMethod();
            if (m != null)
            {
                where = " (at " + (m.DeclaringType == null ? "" : m.DeclaringType.FullName + ".") + m.Name + ")";
            }
            if (Environment.GetEnvironmentVariable("STANDIN_TRACE") != null)
            {
                where = " " + exception.StackTrace;
            }
            Console.Error.WriteLine(Line(exception.GetType().Name + ": " + exception.Message + where));
        }

        /// <summary>
        /// Empty here; in Unity it draws the line in the editor's Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }
    }
}
