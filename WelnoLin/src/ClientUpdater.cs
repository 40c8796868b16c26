using System;
using System.Diagnostics;
using System.IO;
using WelnoLin.Utility;

namespace WelnoLin
{
    static class ClientUpdater
    {
        /// <summary>
        /// Starts the updater PrivaVan.exe from the program's folder; silent passes -s.
        /// </summary>
        internal static void CheckUpdate(bool silent)
        {
            try
            {
                Process.Start(new ProcessStartInfo
                {
                    FileName = Path.Combine(VariableContext.RootPath, "PrivaVan.exe"),
                    Arguments = silent ? "-s" : "",
                    WorkingDirectory = VariableContext.RootPath,
                    UseShellExecute = false
                });
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }
    }
}
