using System;

namespace ntClass.Extensions
{
    public static class IntExtensions
    {
        /// <summary>
        /// True when the value equals any element of the list.
        /// </summary>
        public static bool InList(this int value, params int[] list)
        {
            return list != null && Array.IndexOf(list, value) >= 0;
        }
    }

    public static class StringExtensions
    {
        /// <summary>
        /// True when the string equals any element of the list, exactly and case-sensitively.
        /// A null string is never in the list.
        /// </summary>
        public static bool InList(this string value, params string[] list)
        {
            if (value == null || list == null) return false;
            foreach (string item in list)
                if (string.Equals(value, item, StringComparison.Ordinal)) return true;
            return false;
        }

        /// <summary>
        /// Null for a null or empty string; otherwise the string itself.
        /// </summary>
        public static string NullIfEmpty(this string s)
        {
            return string.IsNullOrEmpty(s) ? null : s;
        }
    }
}
