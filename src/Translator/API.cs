/*
 * P/Invoke declarations for drawing a bitmap with per-pixel alpha onto a layered window.
 * UpdateLayeredWindow copies from a source device context, which CreateCompatibleDC and
 * SelectObject prepare from a screen DC that GetDC returns. DeleteObject, DeleteDC and ReleaseDC
 * free those handles afterwards.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Translator
{
    /// <summary>
    /// The user32 and gdi32 calls that FormLogo draws its layered window with.
    /// </summary>
    public class API
    {
        /// <summary>
        /// Pack = 1 over four byte fields keeps the native four-byte layout that
        /// UpdateLayeredWindow reads through the ref parameter.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BLENDFUNCTION
        {
            public byte BlendOp;
            public byte BlendFlags;
            public byte SourceConstantAlpha;
            /// <summary>
            /// In Win32, a value of 1 (AC_SRC_ALPHA) tells the blend to use the bitmap's own alpha
            /// channel.
            /// </summary>
            public byte AlphaFormat;
        }

        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("user32.dll")]
        public static extern bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref Point pptDst, ref Size psize, IntPtr hdcSrc, ref Point pprSrc, int crKey, ref BLENDFUNCTION pblend, int dwFlags);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hdc);
    }
}
