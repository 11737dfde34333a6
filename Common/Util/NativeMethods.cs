using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Common.Util
{
    /// <summary>
    /// Win32 (user32/gdi32) declarations for layered windows and window handling.
    /// </summary>
    public static class NativeMethods
    {
        /// <summary>
        /// BLENDFUNCTION.BlendOp: blend the source over the destination.
        /// </summary>
        public const byte AC_SRC_OVER = 0x00;

        /// <summary>
        /// BLENDFUNCTION.AlphaFormat: the source bitmap has per-pixel alpha.
        /// </summary>
        public const byte AC_SRC_ALPHA = 0x01;

        /// <summary>
        /// UpdateLayeredWindow flag: use the blend function.
        /// </summary>
        public const int ULW_ALPHA = 0x00000002;

        /// <summary>
        /// Win32 BLENDFUNCTION (four bytes, in this order).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Blend
        {
            public byte BlendOp;
            public byte BlendFlags;
            public byte SourceConstantAlpha;
            public byte AlphaFormat;
        }

        /// <summary>
        /// Whether the calling thread is a GUI thread; with bConvert it is made one.
        /// </summary>
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool IsGUIThread([MarshalAs(UnmanagedType.Bool)] bool bConvert);

        /// <summary>
        /// Updates the position, size, shape and content of a layered window.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref Point pptDst, ref Size psize,
            IntPtr hdcSrc, ref Point pprSrc, int crKey, ref Blend pblend, int dwFlags);

        /// <summary>
        /// Sets the window's show state (e.g. 4 = SW_SHOWNOACTIVATE, 9 = SW_RESTORE).
        /// </summary>
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Selects a GDI object into a device context and returns the object it replaces.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        /// <summary>
        /// Frees a GDI object (pen, brush, font, bitmap, region, palette).
        /// </summary>
        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool DeleteObject(IntPtr hObject);
    }
}
