/*
 * Holds the window-order handles, two SetWindowPos flags and a P/Invoke declaration of user32's
 * SetWindowPos, for moving and stacking a window through Win32.
 */
using System;
using System.Runtime.InteropServices;

namespace LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components
{
    public static class WinHandles
    {
        public static readonly IntPtr HWND_TOP = IntPtr.Zero;
        public static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
        public static readonly IntPtr HWND_NOTOPMOST = new IntPtr(-2);

        [Flags]
        public enum SetWindowPosFlags : uint
        {
            SWP_NOSIZE = 0x0001,
            SWP_DRAWFRAME = 0x0020
        }

        /// <summary>
        /// When the call returns false, Marshal.GetLastWin32Error gives the error code.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
    }
}
