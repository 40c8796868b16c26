using System;
using System.IO;
using System.Linq;
using WelnoLin.Utility;
using Xunit;

namespace WelnoLin.Tests
{
    /// <summary>
    /// The background mode takes the command lines of later starts and refreshes its templates.
    /// </summary>
    [Collection("server")]
    public class DaemonTests
    {
        private readonly ServerFixture _server;

        public DaemonTests(ServerFixture server)
        {
            _server = server;
            ServerFixture.WriteHostConfig(VariableContext.RootPath, server.Host);
            server.Login("demo-designer", "xsd", null, "daemon");
        }

        /// <summary>
        /// Starts the daemon's window and listener as Program does, hands a later start's command
        /// line to it and gives what its preview shows.
        /// </summary>
        private string HandOver(params string[] args)
        {
            VariableContext.PullServerPrintTemplates().Wait();
            frmDaemon daemon = null;
            try
            {
                return ServerFixture.RunUI(() =>
                {
                    daemon = new frmDaemon();
                    SingleInstance<frmDaemon>.Start(daemon, daemon.HandleCommandLine);
                    QuietApplicationLauncher.Init(System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
                    Assert.True(SingleInstance<frmDaemon>.Send(args));
                }, ServerFixture.PreviewText);
            }
            finally
            {
                SingleInstance<frmDaemon>.Cleanup();
                daemon?.Invoke(new System.Action(daemon.Dispose));
            }
        }

        [Fact]
        public void ALaterStartHandsItsCommandLineToTheRunningDaemon()
        {
            var shown = HandOver("--token", "demo-designer", "--action", "printpreview", "--type", "xsd", "--condition", "XSD20261201002");

            Assert.Contains("XSD20261201002", shown);
            Assert.DoesNotContain("XSD20261201001", shown);
            Assert.False(SingleInstance<frmDaemon>.Send(new[] { "--action", "quit" }));
        }

        [Fact]
        public void ATypeWithoutTemplatesIsPrintedWithTheServersDefault()
        {
            var shown = HandOver("--token", "demo-designer", "--action", "printpreview", "--type", "hzzx", "--condition", "HZZX20261201001");

            Assert.Contains("单据编号: HZZX20261201001", shown);
        }

        [Fact]
        public void TheDaemonTakesTheNextStartAfterAnUnknownActionAndAReloadWhoseTemplatesFail()
        {
            // Templates load for the daemon's own token only.
            var host = ServerFixture.Serve(request => request.StartsWith("GET /team/") ? "{\"IsError\":false,\"Data\":{\"Name\":\"示例科技有限公司\"}}"
                : request == "GET /prttmpl/list demo-designer" ? "{\"IsError\":false,\"Data\":[{\"Id\":1,\"Name\":\"标准\",\"Type\":\"xsd\",\"CreateTime\":0}]}" : null);
            var folder = ServerFixture.Install(host);
            var log = Path.Combine(folder, "WelnoLin.log");
            Func<string> logText = () => File.Exists(log) ? File.ReadAllText(log) : "";

            using (var daemon = ServerFixture.Launch(folder, "WelnoLin.exe", "--token demo-designer --action daemon"))
            {
                try
                {
                    Assert.True(ServerFixture.WaitFor(() => logText().Contains("状态: DataLoaded")));
                    ServerFixture.Launch(folder, "WelnoLin.exe", "--token demo-designer --action nope").WaitForExit();
                    ServerFixture.Launch(folder, "WelnoLin.exe", "--token demo-viewer --type xsd --action printpreview").WaitForExit();

                    Assert.True(ServerFixture.WaitFor(() => logText().Contains("命令调度: 打开打印界面"), 30));
                    ServerFixture.Launch(folder, "WelnoLin.exe", "--action quit").WaitForExit();
                    Assert.True(daemon.WaitForExit(30000));
                }
                finally
                {
                    if (!daemon.HasExited)
                    {
                        daemon.Kill();
                    }
                }
            }
        }

        [Fact]
        public void TheRefreshPullsATemplateAddedOnTheServer()
        {
            VariableContext.PullServerPrintTemplates().Wait();
            var added = DesignerDataLoader.SaveTemplateAsync(0, "后来添加的模板", "dbd", "").Result.SucceededWith();
            Assert.DoesNotContain(VariableContext.UncategoriedPrintTemplates, p => p.Id == added.Id);

            VariableContext.PullServerPrintTemplates().Wait();

            Assert.Contains(VariableContext.UncategoriedPrintTemplates, p => p.Id == added.Id && p.Type == "dbd");
        }
    }
}
