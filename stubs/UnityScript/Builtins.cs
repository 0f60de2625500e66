// Stand-in for UnityScript's runtime helpers (UnityScript.Lang.Extensions, UnityBuiltins, UnityRuntimeServices):
// the global functions and late-bound helpers that compiled UnityScript calls.
using System;
using System.Collections;

namespace UnityScript.Lang
{
    public static class Extensions
    {
        public static int get_length(System.Array a)
        {
            return a.Length;
        }
    }

    public static class UnityBuiltins
    {
        /// <summary>
        /// Only the int overload exists here; UnityScript's UnityBuiltins also parses strings.
        /// </summary>
        public static float parseFloat(int value)
        {
            return value;
        }
    }

    public static class UnityRuntimeServices
    {
        public static IEnumerator GetEnumerator(object obj)
        {
            if (obj == null)
            {
                return System.Array.Empty<object>().GetEnumerator();
            }
            if (obj is IEnumerator e)
            {
                return e;
            }
            if (obj is IEnumerable items)
            {
                return items.GetEnumerator();
            }
            throw new ArgumentException("Argument is not enumerable (does not implement System.Collections.IEnumerable).");
        }

        public static Type GetTypeOf(object o)
        {
            return o == null ? null : o.GetType();
        }
    }
}
