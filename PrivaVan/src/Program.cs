/*
 * Allows one running instance, holding the update flow on the main thread until it ends, while a
 * second launch only broadcasts a registered message and quits. Main takes the named mutex with a
 * zero timeout, lets UpdaterController parse arguments and start its check, then blocks in
 * WaitForExit until the controller signals completion.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;

namespace PrivaVan
{
    static class Program
    {
        /// <summary>
        /// The name is shared across processes, so a second launch finds the mutex already held and
        /// fails the zero-timeout wait below.
        /// </summary>
        static Mutex _mutex = new Mutex(true, "{8E2BC5FE-0BF7-4ECA-ABA3-1464EE42F478}");

        internal class NativeMethods
        {
            public const int HWND_BROADCAST = 0xffff;
            /// <summary>
            /// RegisterWindowMessage returns the same id for the same string in every process, so
            /// the running instance can recognise this message.
            /// </summary>
            public static readonly int WM_SHOWME = RegisterWindowMessage("WM_SHOWME");
            /// <summary>
            /// Runs the user32 call only when the second-instance branch first needs it.
            /// </summary>
            static NativeMethods() { }
            [DllImport("user32")]
            public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);
            [DllImport("user32")]
            public static extern int RegisterWindowMessage(string message);
        }

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            // A zero timeout means no waiting: a held mutex sends this launch straight to the
            // broadcast branch.
            if (_mutex.WaitOne(TimeSpan.Zero, true))
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                UpdaterController.ProcessCommandLines();
                // ProcessCommandLines only starts the asynchronous check, so this wait keeps Main
                // alive until SignalForExit runs.
                UpdaterController.WaitForExit();
                _mutex.ReleaseMutex();
            }
            else
            {
                // Broadcasting to all top-level windows with both parameters zero lets whichever
                // window of the first instance handles WM_SHOWME react to it.
                NativeMethods.PostMessage(
                    (IntPtr)NativeMethods.HWND_BROADCAST,
                    NativeMethods.WM_SHOWME,
                    IntPtr.Zero,
                    IntPtr.Zero);
            }
        }

        /// <summary>
        /// Subscribing does not stop the runtime from ending the process on an unhandled exception;
        /// it only observes it.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Do nothing
        }
    }
}
