/*
 * Asks an update server whether a newer client exists and, if so, downloads and installs it. The
 * static constructor reads the application id, version and server host from XML files under the
 * root path. ProcessCommandLines parses arguments and starts the check, whose continuations show
 * dialogs and finally set the event that WaitForExit blocks on. DownloadUpdateAsync saves the
 * archive to a temp file recorded in VariableContext; PerformUpdate extracts it, runs a PreInstall
 * step, launches the chosen installer and ends the process.
 */
using Ionic.Zip;
using RailwaySharp.ErrorHandling;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using System.Net;
using System.Diagnostics;
using PrivaVan.Models;
using System.Net.Http;
using Newtonsoft.Json;
using WelnoLin;
using WelnoLin.Models;

namespace PrivaVan
{
    static class UpdaterController
    {
        static readonly HttpClient _client;
        static readonly HttpClientHandler _baseHandler;
        /// <summary>
        /// Starts unsignalled and is never reset, so once set every later WaitForExit returns at
        /// once.
        /// </summary>
        static readonly ManualResetEvent Mre = new ManualResetEvent(false);
        const string API_DOMAIN = "https://www.update-service.example/";

        /// <summary>
        /// Stays 0 when updateconfig.xml is absent and becomes -1 when the file exists but cannot
        /// be read or parsed.
        /// </summary>
        private static int ApplicationId { get; }
        private static int ApplicationVersion { get; }

        private static string Host { get; }
      

        static WebClient _downloadClient = null;

        static UpdaterController()
        {
            var updateConfigPath = Path.Combine(VariableContext.RootPath, "updateconfig.xml");
            var serverConfigPath = Path.Combine(VariableContext.RootPath, "hostconfig.xml");

            if (File.Exists(updateConfigPath))
            {
                try
                {
                    var updateConfig = XDocument.Load(updateConfigPath);
                    // A missing element makes Element return null and .Value throw, and
                    // non-numeric text makes Convert throw; both land in the catch.
                    ApplicationId = Convert.ToInt32(updateConfig.Element("WelnoLinUpdateConfig").Element("ApplicationId").Value);
                    ApplicationVersion = Convert.ToInt32(updateConfig.Element("WelnoLinUpdateConfig").Element("Version").Value);
                }
                catch
                {
                    // Both values are reset together, so a valid id with a bad version still
                    // reports -1/-1.
                    ApplicationId = -1;
                    ApplicationVersion = -1;
                }
            }

            if (File.Exists(serverConfigPath))
            {
                try
                {
                    var serverConfig = XDocument.Load(serverConfigPath);
                    // A failed read leaves Host null, which the default below then replaces.
                    Host = serverConfig.Element("WelnoLinHostConfig").Element("Host").Value;
                }
                catch
                {

                }
            }

            if (string.IsNullOrWhiteSpace(Host)) { Host = API_DOMAIN; }
            if (!Host.EndsWith("/")) { Host += "/"; }

            _baseHandler = new HttpClientHandler();
            _client = new HttpClient(_baseHandler);
            _client.BaseAddress = new Uri(Host);
        }

         internal static void ProcessCommandLines()
        {
            // On a parse failure the event is set at once, so Main's wait returns and the process
            // exits without contacting the server.
            var operateSuccess = VariableContext.ParseArguments(Environment.GetCommandLineArgs());
            if (!operateSuccess)
            {
                SignalForExit();
                return;
            }
            CheckUpdate();
        }

        internal static void WaitForExit()
        {
            Mre.WaitOne();
        }

        static void SignalForExit()
        {
            Mre.Set();
        }

        static void CheckUpdate()
        {
            _client.GetStringAsync($"{Host}cu/{ApplicationId}/{ApplicationVersion}")
            .ContinueWith(task =>
            {
                // Reading Result of a failed request rethrows, and a null deserialization throws
                // on IsError; either faults this task for the next continuation.
                var apiResult = JsonConvert.DeserializeObject<ApiResult<CheckClientUpdateResult>>(task.Result);
                if (apiResult.IsError || apiResult.Data == null)
                {
                    return Result.FailWith<CheckClientUpdateResult, string>(apiResult.Msg);
                }
                else
                {
                    return Result.Succeed<CheckClientUpdateResult, string>(apiResult.Data);
                }
            })
            .ContinueWith(task =>
            {
                // IsFaulted and IsCanceled are tested first, so Result is only read when this task
                // completed normally.
                if (task.IsFaulted || task.IsCanceled || task.Result.Tag == ResultType.Bad)
                {
                    if (!VariableContext.CommandLineOptions.Slient)
                    {
                        MessageUtil.ShowErrorMessageBox(null, "检查更新发生错误");
                    }
                    SignalForExit();
                    return;
                }

                // Stored where the preview form and DownloadUpdateAsync can read it, the latter
                // taking ClientPath as the download URL.
                VariableContext.ClientUpdateInfo = task.Result.SucceededWith();

                if (VariableContext.ClientUpdateInfo.HasUpdate)
                {
                    if (!VariableContext.CommandLineOptions.Slient)
                    {
                        if (MessageUtil.ShowConfirmMessageBox(null, "检测到新版本, 是否开始升级?", "版本更新"))
                        {
                            // ShowDialog blocks this continuation until the form closes, so the
                            // exit signal below waits for the update UI.
                            new frmUpdatePreview().ShowDialog();
                        }
                    }
                    else
                    {
                        new frmUpdatePreview().ShowDialog();
                    }
                }
                else
                {
                    if (!VariableContext.CommandLineOptions.Slient)
                    {
                        MessageUtil.ShowMessageBox(null, "您使用的是最新版本");
                    }
                }
                // Setting the event again in the last continuation leaves it set, so the double
                // signal is harmless.
                SignalForExit();
            })
            // The update dialog may throw; the process must still end.
            .ContinueWith(task => SignalForExit());
        }

        /// <summary>
        /// The progress handler receives bytes received and total bytes; WebClient reports the
        /// total as -1 when the server sends no length.
        /// </summary>
        internal static void DownloadUpdateAsync(Action<long, long> onProgressHandler, Action onCompleteHandler)
        {
            // GetTempFileName creates an empty file and returns its path, which the download then
            // overwrites.
            VariableContext.UpdateArchiveFilePath = Path.GetTempFileName();

            _downloadClient = new WebClient();
            _downloadClient.DownloadProgressChanged += (sender, e) =>
            {
                onProgressHandler?.Invoke(e.BytesReceived, e.TotalBytesToReceive);
            };
            _downloadClient.DownloadFileCompleted += (sender, e) =>
            {
                ((WebClient)sender).Dispose();
                // A failed or cancelled download leaves nothing to install.
                if (e.Error != null || e.Cancelled)
                {
                    // Removing the file makes PerformUpdate's existence check return early, so
                    // nothing is installed.
                    File.Delete(VariableContext.UpdateArchiveFilePath);
                }
                // Called on success and failure alike; callers tell them apart through
                // PerformUpdate's file check.
                onCompleteHandler?.Invoke();
            };

            // ClientPath must be an absolute URI, otherwise the Uri constructor throws here before
            // any download begins.
            _downloadClient.DownloadFileAsync(new Uri(VariableContext.ClientUpdateInfo.ClientPath), VariableContext.UpdateArchiveFilePath);
        }

        internal static void PerformUpdate()
        {
            // Covers both a failed download and a call made before any download.
            if (!File.Exists(VariableContext.UpdateArchiveFilePath))
            {
                return;
            }

            // Create a temporary directory to store the extracting files.
            var extractDirectoryPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(extractDirectoryPath);

            // Extract the update archive
            ExtractUpdateArchive(extractDirectoryPath);

            // Only executables at the top of the archive are considered; nested folders are
            // ignored.
            var exefiles = new DirectoryInfo(extractDirectoryPath).EnumerateFiles("*.exe", SearchOption.TopDirectoryOnly).ToArray();

            // Preinstall
            if (exefiles.Any(p => p.Name.IndexOf("PreInstall", StringComparison.OrdinalIgnoreCase) != -1))
            {
                // Matching is by substring, but the file started is exactly PreInstall.exe, and it
                // is waited on before the installer is chosen.
                RunExeStep(extractDirectoryPath, "PreInstall.exe");
            }

            // Install
            FileInfo installFi = null;
            // Picks Setup first, then Install (not PreInstall), then any other exe; e.g.
            // [PreInstall.exe, Install.exe, app.exe] gives Install.exe, and [PreInstall.exe,
            // run.exe] gives run.exe. Ties go to enumeration order.
            if ((installFi = exefiles.FirstOrDefault(p => p.Name.IndexOf("Setup", StringComparison.OrdinalIgnoreCase) != -1)) == null)
            {
                if ((installFi = exefiles.FirstOrDefault(p => p.Name.IndexOf("Install", StringComparison.OrdinalIgnoreCase) != -1
                    && p.Name.IndexOf("PreInstall", StringComparison.OrdinalIgnoreCase) == -1)) == null)
                {
                    var otherExeFis = exefiles.Where(p => p.Name.IndexOf("Setup", StringComparison.OrdinalIgnoreCase) == -1
                        && p.Name.IndexOf("Install", StringComparison.OrdinalIgnoreCase) == -1).ToArray();
                    if (otherExeFis.Length > 0)
                    {
                        installFi = otherExeFis[0];
                    }
                }
            }

            // An archive with only PreInstall.exe, or no executables, returns here without
            // exiting.
            if (installFi == null) { return; }

            // Not waited on, so the installer keeps running after this process ends.
            RunExeStep(extractDirectoryPath, installFi.Name, null, false);
            // Ends the process at once; Main's wait never returns normally.
            Environment.Exit(0);
        }

        static void RunExeStep(string workingDirectory, string exeFileName, string arguments = null, bool waitForExit = true)
        {
            var exePath = Path.Combine(workingDirectory, exeFileName);
            if (File.Exists(exePath))
            {
                arguments = arguments ?? "";
                // With no extra arguments this yields --exepath "<root>", giving the update
                // package the application's path.
                arguments += $@"--exepath ""{VariableContext.RootPath}"""; // 额外添加一个参数，更新包可以获取程序的路径

                var process = Process.Start(new ProcessStartInfo
                {
                    Arguments = arguments,
                    FileName = exePath,
                    WorkingDirectory = workingDirectory
                });

                if (waitForExit)
                {
                    // Process.Start can return null when no new process is started, hence the
                    // null-conditional.
                    process?.WaitForExit();
                }
            }
        }

        static void ExtractUpdateArchive(string extractDirectory)
        {
            // A non-zip download extracts nothing, leaving the folder empty so PerformUpdate finds
            // no installer.
            if (ZipFile.IsZipFile(VariableContext.UpdateArchiveFilePath, false))
            {
                using (var archive = ZipFile.Read(VariableContext.UpdateArchiveFilePath))
                {
                    archive.ExtractAll(extractDirectory, ExtractExistingFileAction.OverwriteSilently);
                }
            }
        }
    }
}
