// Stand-in for Boo's Boo.Lang.Builtins: the built-in functions (only print is used).
// Also holds a marker type so that `using Boo;` names an existing namespace.
using System;

namespace Boo.Lang
{
    public static class Builtins
    {
        public static void print(object o)
        {
            Console.WriteLine(o);
        }
    }
}

namespace Boo
{
    internal static class BooNamespaceMarker
    {
    }
}
