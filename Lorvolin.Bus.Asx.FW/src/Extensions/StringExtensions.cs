/*
 * Removes every carriage return and line feed, and throws NullReferenceException for a null
 * string.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.Extensions
{
    public static class StringExtensions
    {
        public static string RemoveNewLine(this string self)
        {
            return self
                .Replace("\r", "")
                .Replace("\n", "");
        }
    }
}
