using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelnoLin.Utility;

namespace WelnoLin
{
    static class Program
    {
        /// <summary>
        /// 后台模式的托盘通知, null in the other modes.
        /// </summary>
        internal static EventNotifier EventNotifier { get; private set; }

        /// <summary>
        /// 后台模式的隐藏窗口
        /// </summary>
        internal static frmDaemon DaemonWindow { get; private set; }

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (!VariableContext.ParseArguments(args))
            {
                return;
            }
            // 后台服务已在运行: 交给它处理
            if (SingleInstance<frmDaemon>.Send(args))
            {
                return;
            }
            var action = VariableContext.CommandLineOptions.Action;
            // 没有运行的后台服务, 无需退出
            if (action.Equals("quit", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (action.Equals("daemon", StringComparison.OrdinalIgnoreCase))
            {
                DaemonWindow = new frmDaemon();
                EventNotifier = new EventNotifier(DaemonWindow);
                SingleInstance<frmDaemon>.Start(DaemonWindow, DaemonWindow.HandleCommandLine);
                QuietApplicationLauncher.Init(TaskScheduler.FromCurrentSynchronizationContext());
                QuietApplicationLauncher.InitTeamData();
                Application.Run();
                return;
            }

            Application.Run(new frmInit());
        }
    }
}
