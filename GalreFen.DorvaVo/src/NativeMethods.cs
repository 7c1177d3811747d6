using System.Runtime.InteropServices;

namespace GalreFen.DorvaVo
{
    /// <summary>
    /// NativeMethods class which contains definition of functions
    /// in unmanaged code dlls. Class is named NativeMethods to be consistent
    /// with FxCop recommondations.
    /// </summary>
    public class NativeMethods
    {
        /// <summary>
        /// Private constructor for NativeMethods, so that
        /// no instances of this class can be created.
        /// </summary>
        private NativeMethods()
        {
        }

        [DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
        public static extern int GetWindowDC(System.IntPtr hWnd);
      
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int ReleaseDC(System.IntPtr hwnd,		//handle to window
                System.IntPtr hDC		//handle to device context
                );   
    }
}
