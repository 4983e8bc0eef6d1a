// Stand-in for the UnityScript runtime that the converted scripts call
// (Boo.Lang.Runtime.RuntimeServices, UnityScript.Lang.UnityBuiltins). Not the runtime's code.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>UnityScript's + with a string on the left: concatenation.</summary>
        public static string op_Addition(string lhs, object rhs) => lhs + Convert.ToString(rhs, CultureInfo.InvariantCulture);

        /// <summary>UnityScript's ==: numbers by value; anything else by Equals, so a string never equals a number.</summary>
        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (IsNumber(lhs) && IsNumber(rhs))
                return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
            return Equals(lhs, rhs);
        }

        static bool IsNumber(object o) => o is sbyte or byte or short or ushort or int or uint or long or ulong or float or double or decimal;

        public static int UnboxInt32(object value) => Convert.ToInt32(value);
        public static bool UnboxBoolean(object value) => Convert.ToBoolean(value);
    }
}

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        /// <summary>The whole number at the start of the text, after white space and a sign; 0 when there is none.</summary>
        public static int parseInt(string value)
        {
            var s = value.TrimStart();
            int end = s.Length > 0 && (s[0] == '-' || s[0] == '+') ? 1 : 0;
            while (end < s.Length && char.IsAsciiDigit(s[end])) end++;
            return int.TryParse(s.Substring(0, end), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var n) ? n : 0;
        }
    }
}
