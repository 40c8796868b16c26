using System;
using System.IO;

namespace WelnoLin.Utility
{
    /// <summary>
    /// Appends lines to WelnoLin.log in the program's folder.
    /// </summary>
    static class SimpleLog
    {
        private static readonly object _locker = new object();

        public static void Log(string message)
        {
            lock (_locker)
            {
                try
                {
                    File.AppendAllText(Path.Combine(VariableContext.RootPath, "WelnoLin.log"), $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {message}{Environment.NewLine}");
                }
                catch
                {
                }
            }
        }

        public static void Log(Exception exception)
        {
            Log(exception?.ToString());
        }
    }
}
