using System.Windows.Forms;


namespace Fentabex
{
    /// <summary>
    /// 以上各项设置内置的背景样式集合
    /// </summary>
    public enum BackgroundPatternSet
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 一行两列棋盘格样式
        /// </summary>
        Check = 1,
        /// <summary>
        /// 若干列竖条
        /// </summary>
        StripColumn = 2,
        /// <summary>
        /// 若干行横条
        /// </summary>
        StripRow = 3,
    }
}
