using System;

namespace Common.Util
{
    /// <summary>
    /// String helpers.
    /// </summary>
    public static class StringUtil
    {
        /// <summary>
        /// Turns every line break (CR LF, lone LF or lone CR) into CR LF, the form the program
        /// stores and shows. Null gives an empty string.
        /// </summary>
        public static string AdjustLinefeedCode(this string s)
        {
            if (s == null)
            {
                return string.Empty;
            }
            return s.Replace("\r\n", "\n").Replace('\r', '\n').Replace("\n", "\r\n");
        }

        /// <summary>
        /// Compares two strings, treating null and the empty string as equal.
        /// </summary>
        public static bool EqualsIgnoreNull(string a, string b)
        {
            return string.Equals(a ?? string.Empty, b ?? string.Empty, StringComparison.Ordinal);
        }

        /// <summary>
        /// The value in decimal, padded with leading zeros to width digits (Pad0(2, 3) gives "03").
        /// </summary>
        public static string Pad0(int width, int value)
        {
            return value.ToString().PadLeft(width, '0');
        }
    }
}
