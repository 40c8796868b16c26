using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WelnoLin;
using Xunit;

namespace WelnoLin.Tests
{
    /// <summary>
    /// Starts the replacement server on a free loopback port with the shipped data, and points
    /// hostconfig.xml in the program's folder at it, as a user's configuration does.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        public ServerFixture()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs", "ReportServer", "data")))
            {
                dir = dir.Parent;
            }
            EnsureUI();
            UpdatesFolder = NewFolder();
            Port = FreePort();
            Server = new ReportServer.Server(Port, Path.Combine(dir.FullName, "stubs", "ReportServer", "data"), UpdatesFolder);
            Server.Start();
            Host = $"http://127.0.0.1:{Port}/";
            WriteHostConfig(VariableContext.RootPath, Host);
            ReportEnvInitializer.Initialize();
            Login("demo-designer");
        }

        public ReportServer.Server Server { get; }
        public int Port { get; }
        public string Host { get; }
        public string UpdatesFolder { get; }

        public static string NewFolder()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(path);
            return path;
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static void WriteHostConfig(string folder, string host, bool directPrint = false, bool directPrintNoUi = false)
        {
            File.WriteAllText(Path.Combine(folder, "hostconfig.xml"),
                $"<WelnoLinHostConfig><Host>{host}</Host><DirectPrint>{directPrint}</DirectPrint><DirectPrintNoUi>{directPrintNoUi}</DirectPrintNoUi></WelnoLinHostConfig>");
        }

        /// <summary>
        /// A folder holding the programs and libraries of the program's folder, with
        /// hostconfig.xml pointing at host, as they are installed beside the business client.
        /// </summary>
        public static string Install(string host)
        {
            var folder = NewFolder();
            foreach (var file in Directory.GetFiles(VariableContext.RootPath).Where(p => new[] { ".exe", ".dll", ".config" }.Contains(Path.GetExtension(p))))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            WriteHostConfig(folder, host);
            return folder;
        }

        /// <summary>
        /// Starts a program of the folder as its users do, under Mono where the tests run on it.
        /// </summary>
        public static Process Launch(string folder, string program, string arguments, string probeLog = "")
        {
            var start = new ProcessStartInfo(Path.Combine(folder, program), arguments) { UseShellExecute = false, WorkingDirectory = folder };
            if (Type.GetType("Mono.Runtime") != null)
            {
                start.Arguments = $"\"{start.FileName}\" {arguments}";
                start.FileName = "mono";
            }
            start.EnvironmentVariables["PROBE_LOG"] = probeLog;
            return Process.Start(start);
        }

        /// <summary>
        /// A service on a free loopback port: each request, as "METHOD /path token", is kept in
        /// requests and answered with the JSON that answer gives, or with status 500 for null.
        /// </summary>
        public static string Serve(Func<string, string> answer, ConcurrentQueue<string> requests = null)
        {
            var host = $"http://127.0.0.1:{FreePort()}/";
            var listener = new HttpListener();
            listener.Prefixes.Add(host);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var context = listener.GetContext();
                    var request = $"{context.Request.HttpMethod} {context.Request.Url.AbsolutePath} {context.Request.Headers["Authorization"]?.Replace("Bearer ", "")}".Trim();
                    requests?.Enqueue(request);
                    var json = answer(request);
                    var body = Encoding.UTF8.GetBytes(json ?? "");
                    context.Response.StatusCode = json == null ? 500 : 200;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            })
            { IsBackground = true }.Start();
            return host;
        }

        /// <summary>
        /// Waits up to the seconds given for done; false when it never came.
        /// </summary>
        public static bool WaitFor(Func<bool> done, int seconds = 60)
        {
            for (var deadline = DateTime.Now.AddSeconds(seconds); DateTime.Now < deadline; Thread.Sleep(100))
            {
                if (done())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Parses a command line and loads the team, as the start does.
        /// </summary>
        public void Login(string token, string type = "xsd", string condition = null, string action = "printpreview")
        {
            Assert.True(VariableContext.ParseArguments(new[] { "--token", token, "--type", type, "--action", action }.Concat(condition == null ? new string[0] : new[] { "--condition", condition }).ToArray()));
            DesignerDataLoader.Init();
            var team = DesignerDataLoader.LoadInitDataAsync().Result;
            VariableContext.TeamInfo = team.Tag == RailwaySharp.ErrorHandling.ResultType.Ok ? team.SucceededWith() : null;
            VariableContext.CanDesignTemplate = VariableContext.TeamInfo?.CanDesignTemplate ?? false;
        }

        public void Dispose()
        {
            Server.Dispose();
        }

        private static Control _ui;

        /// <summary>
        /// One UI thread for the whole run: under Mono every WinForms continuation goes to the
        /// first thread that used WinForms.
        /// </summary>
        private static void EnsureUI()
        {
            if (_ui != null)
            {
                return;
            }
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                _ui = new Control();
                _ui.CreateControl();
                var handle = _ui.Handle;
                ready.Set();
                Application.Run();
            })
            { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
        }

        /// <summary>
        /// Runs start on the UI thread; every 100 ms poll sees the open forms there (acting as
        /// the user) and ends the run by returning a value. The forms left open are closed.
        /// </summary>
        public static T RunUI<T>(Action start, Func<Form[], T> poll, int seconds = 30) where T : class
        {
            EnsureUI();
            Exception error = null;
            _ui.BeginInvoke(new Action(() =>
            {
                try
                {
                    start();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            }));
            T result = null;
            var deadline = DateTime.Now.AddSeconds(seconds);
            while (result == null && error == null && DateTime.Now < deadline)
            {
                Thread.Sleep(100);
                result = (T)_ui.Invoke(new Func<T>(() => poll(Application.OpenForms.Cast<Form>().ToArray())));
            }
            _ui.Invoke(new Action(() =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Reverse().ToArray())
                {
                    form.Close();
                }
            }));
            if (error != null)
            {
                throw error;
            }
            return result;
        }

        /// <summary>
        /// The prepared report a preview window shows, null until it shows one.
        /// </summary>
        public static string PreviewText(Form[] forms)
        {
            var preview = forms.OfType<frmPrintPreview>().SingleOrDefault()?.Controls.OfType<FastReport.Preview.PreviewControl>().Single();
            var text = preview?.Controls.OfType<TextBox>().Single().Text;
            return string.IsNullOrEmpty(text) ? null : text;
        }

    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
