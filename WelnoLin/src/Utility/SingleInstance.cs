using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace WelnoLin.Utility
{
    /// <summary>
    /// Lets one running instance of T take the command lines of later starts. The instance listens
    /// on a loopback port that it writes to T's port file in the program's folder; named mutexes
    /// and window messages do not cross processes under Mono, a socket does.
    /// </summary>
    static class SingleInstance<T> where T : Control
    {
        private static TcpListener _listener;

        private static string PortFilePath => Path.Combine(VariableContext.RootPath, typeof(T).Name + ".port");

        /// <summary>
        /// Hands the arguments to the running instance; false when none is running.
        /// </summary>
        internal static bool Send(string[] args)
        {
            try
            {
                var port = int.Parse(File.ReadAllText(PortFilePath));
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    var data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(args));
                    client.GetStream().Write(data, 0, data.Length);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Starts listening; each command line received is run on the instance's UI thread.
        /// </summary>
        internal static void Start(T instance, Action<string[]> onArguments)
        {
            _listener = new TcpListener(IPAddress.Loopback, 0);
            _listener.Start();
            File.WriteAllText(PortFilePath, ((IPEndPoint)_listener.LocalEndpoint).Port.ToString());
            new Thread(() =>
            {
                while (true)
                {
                    try
                    {
                        using (var client = _listener.AcceptTcpClient())
                        using (var reader = new StreamReader(client.GetStream(), Encoding.UTF8))
                        {
                            var args = JsonConvert.DeserializeObject<string[]>(reader.ReadToEnd());
                            instance.BeginInvoke(onArguments, new object[] { args });
                        }
                    }
                    catch (SocketException)
                    {
                        return;
                    }
                    catch (ObjectDisposedException)
                    {
                        return;
                    }
                    catch (Exception ex)
                    {
                        SimpleLog.Log(ex);
                    }
                }
            })
            { IsBackground = true }.Start();
        }

        internal static void Cleanup()
        {
            _listener?.Stop();
            _listener = null;
            try
            {
                File.Delete(PortFilePath);
            }
            catch
            {
            }
        }
    }
}
