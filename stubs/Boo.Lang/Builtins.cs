// Stand-in for Boo's Boo.Lang.Builtins: the built-in functions (only print is used).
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
