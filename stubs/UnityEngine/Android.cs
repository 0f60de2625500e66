// Stand-in for Unity's AndroidJavaObject, AndroidJavaClass and AndroidJavaException. The app's Java side is not
// here: every call is logged as one line "AndroidJava: <class>.<method>(args)" and answered by the replaceable
// hook AndroidJavaObject.JavaSide (class name, method or field name, arguments) -> answer; without a hook the
// answer is null / default(T). GetStatic<AndroidJavaObject>("currentActivity") gives an object for the activity
// (class "com.unity3d.player.UnityPlayerActivity") unless the hook answers otherwise.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class AndroidJavaException : Exception
    {
    }

    public class AndroidJavaObject : IDisposable
    {
        /// <summary>
        /// Unity has no such hook; here it plays the Java side, and its answer, converted by As, is
        /// what Call&lt;T&gt; and GetStatic&lt;T&gt; return.
        /// </summary>
        public static Func<string, string, object[], object> JavaSide { get; set; }

        internal readonly string className;

        /// <summary>
        /// Unity's public constructor takes arguments and creates a Java instance; this one only
        /// records the class name.
        /// </summary>
        internal AndroidJavaObject(string className, bool quiet)
        {
            this.className = className;
        }

        protected object Ask(string member, object[] args)
        {
            args = args ?? new object[0];
            Console.Out.WriteLine("AndroidJava: " + className + "." + member + "(" + Describe(args) + ")");
            Func<string, string, object[], object> hook = JavaSide;
            return hook == null ? null : hook(className, member, args);
        }

        static string Describe(object[] args)
        {
            List<string> parts = new List<string>();
            foreach (object a in args)
            {
                if (a == null)
                {
                    parts.Add("null");
                }
                else if (a is string)
                {
                    parts.Add("\"" + ((string)a).Replace("\n", "\\n") + "\"");
                }
                else if (a is Array)
                {
                    List<string> items = new List<string>();
                    foreach (object o in (Array)a)
                    {
                        items.Add(o is string ? "\"" + o + "\"" : Convert.ToString(o, CultureInfo.InvariantCulture));
                    }
                    parts.Add("[" + string.Join(", ", items) + "]");
                }
                else
                {
                    parts.Add(Convert.ToString(a, CultureInfo.InvariantCulture));
                }
            }
            return string.Join(", ", parts);
        }

        static T As<T>(object answer)
        {
            if (answer == null)
            {
                return default(T);
            }
            if (answer is T)
            {
                return (T)answer;
            }
            return (T)System.Convert.ChangeType(answer, typeof(T), CultureInfo.InvariantCulture);
        }

        public void Call(string methodName, params object[] args)
        {
            Ask(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return As<T>(Ask(methodName, args));
        }

        public T GetStatic<T>(string fieldName)
        {
            object answer = Ask(fieldName, null);
            if (answer == null && typeof(T) == typeof(AndroidJavaObject) && fieldName == "currentActivity")
            {
                answer = new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity", true);
            }
            return As<T>(answer);
        }

        /// <summary>
        /// Empty here; Unity releases the Java reference the object holds.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className, true)
        {
        }
    }
}
