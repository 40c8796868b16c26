using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Threading;
using Ionic.Zip;
using Microsoft.CSharp;
using Xunit;

namespace WelnoLin.Tests
{
    /// <summary>
    /// PrivaVan.exe run as its users run it, from an install folder of its own, against the
    /// replacement update service.
    /// </summary>
    [Collection("server")]
    public class UpdaterTests
    {
        private readonly ServerFixture _server;

        public UpdaterTests(ServerFixture server)
        {
            _server = server;
        }

        private static int _applicationId = 100;

        /// <summary>
        /// A folder holding PrivaVan.exe, its libraries and configuration, as installed beside
        /// WelnoLin.exe.
        /// </summary>
        private string Install(string host, out int applicationId)
        {
            applicationId = Interlocked.Increment(ref _applicationId);
            var folder = ServerFixture.Install(host);
            File.WriteAllText(Path.Combine(folder, "updateconfig.xml"),
                $"<WelnoLinUpdateConfig><ApplicationId>{applicationId}</ApplicationId><Version>100</Version></WelnoLinUpdateConfig>");
            return folder;
        }

        /// <summary>
        /// Runs PrivaVan.exe; false when it is still running after the time given.
        /// </summary>
        private static bool Run(string folder, string arguments, string probeLog = null, int seconds = 60)
        {
            using (var process = ServerFixture.Launch(folder, "PrivaVan.exe", arguments, probeLog ?? ""))
            {
                if (process.WaitForExit(seconds * 1000))
                {
                    return true;
                }
                process.Kill();
                return false;
            }
        }

        /// <summary>
        /// An update package whose PreInstall.exe and install program write their name and
        /// arguments to the file named by PROBE_LOG.
        /// </summary>
        private void PublishUpdate(int applicationId, int version, string installer = "Setup.exe")
        {
            var folder = ServerFixture.NewFolder();
            using (var zip = new ZipFile())
            {
                foreach (var name in new[] { "PreInstall.exe", installer })
                {
                    var result = new CSharpCodeProvider().CompileAssemblyFromSource(
                        new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(folder, name) },
                        "class Probe { static void Main(string[] args) { System.IO.File.AppendAllText(System.Environment.GetEnvironmentVariable(\"PROBE_LOG\"), \"" + name + "|\" + string.Join(\"|\", args) + \"\\n\"); } }");
                    Assert.Empty(result.Errors);
                    zip.AddFile(Path.Combine(folder, name), "");
                }
                zip.Save(Path.Combine(_server.UpdatesFolder, $"{applicationId}_{version}.zip"));
            }
        }

        [Theory]
        [InlineData("Setup.exe")]
        [InlineData("Install.exe")]
        public void SilentUpdateDownloadsUnpacksAndRunsPreInstallThenSetupWithTheInstallFolder(string installer)
        {
            var folder = Install(_server.Host, out var applicationId);
            PublishUpdate(applicationId, 101, installer);
            var log = Path.Combine(ServerFixture.NewFolder(), "probe.log");

            Assert.True(Run(folder, "-s", log));

            ServerFixture.WaitFor(() => File.Exists(log) && File.ReadAllLines(log).Length == 2, 10);
            var lines = File.ReadAllLines(log);
            Assert.Equal(new[] { $"PreInstall.exe|--exepath|{folder}", $"{installer}|--exepath|{folder}" }, lines);
        }

        [Fact]
        public void SilentCheckEndsWithNothingToDoWhenUpToDateOrTheServiceIsDown()
        {
            var upToDate = Install(_server.Host, out var applicationId);
            PublishUpdate(applicationId, 100);
            var down = Install($"http://127.0.0.1:{ServerFixture.FreePort()}/", out _);
            var log = Path.Combine(ServerFixture.NewFolder(), "probe.log");

            Assert.True(Run(upToDate, "-s", log));
            Assert.True(Run(down, "-s", log));
            Assert.False(File.Exists(log));
        }

        [Fact]
        public void ABadOptionOrAnAnswerWithoutDataEndsTheUpdater()
        {
            Assert.True(Run(Install(_server.Host, out _), "--no-such-option", seconds: 30));
            Assert.True(Run(Install(ServerFixture.Serve(request => "{\"IsError\":false}"), out _), "-s", seconds: 30));
        }
    }
}
