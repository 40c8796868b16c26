using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WelnoLin
{
    static class NativeMethods
    {
        [DllImport("user32")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Brings the window to the front: through user32 on Windows, else by activating its form.
        /// </summary>
        internal static void ForceForegroundWindow(IntPtr hWnd)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetForegroundWindow(hWnd);
                return;
            }
            (Control.FromHandle(hWnd) as Form)?.Activate();
        }
    }
}
