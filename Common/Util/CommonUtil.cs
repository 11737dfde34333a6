using System;

namespace Common.Util
{
    /// <summary>
    /// Small general helpers.
    /// </summary>
    public static class CommonUtil
    {
        /// <summary>
        /// True when the program runs on Mono, where some Windows Forms behaviour differs.
        /// </summary>
        public static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// Exchanges the values of a and b.
        /// </summary>
        public static void Swap<T>(ref T a, ref T b)
        {
            T tmp = a;
            a = b;
            b = tmp;
        }
    }
}
