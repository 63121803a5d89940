// Stand-in for the UnityScript runtime (Boo.Lang.Runtime and UnityScript.Lang) that code converted from UnityScript calls.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>UnityScript truth: a bool is itself, null is false, anything else is true.</summary>
        public static bool ToBool(object value) => value is bool b ? b : value != null;

        /// <summary>UnityScript's + with a string on the left: concatenation.</summary>
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
    }
}

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        /// <summary>parseInt of a number drops the fraction.</summary>
        public static int parseInt(float value) => (int)value;
    }

    public static class Extensions
    {
        public static int get_length(Array array) => array.Length;
    }
}
