namespace Common.Util
{
    /// <summary>
    /// Small general helpers.
    /// </summary>
    public static class CommonUtil
    {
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
