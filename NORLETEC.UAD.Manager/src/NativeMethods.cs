/*
 * Declares the user32 call that reads a window's screen bounds, along with the struct it fills.
 */
using System;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.Manager
{
    internal static class NativeMethods
    {
        /// <summary>
        /// A window's bounds in screen coordinates, as user32 fills it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

            /// <summary>
            /// Right and Bottom lie just past the window, so Left 100 and Right 400 give a width of
            /// 300.
            /// </summary>
            public int Width { get { return Right - Left; } }
            public int Height { get { return Bottom - Top; } }
        }

        /// <summary>
        /// SetLastError lets a caller read the Win32 error through Marshal.GetLastWin32Error when
        /// this returns false.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);
    }
}
