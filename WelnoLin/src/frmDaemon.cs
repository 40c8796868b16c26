using System;
using System.Windows.Forms;
using WelnoLin.Utility;

namespace WelnoLin
{
    /// <summary>
    /// The hidden window of the background mode: it owns the UI thread that command lines handed
    /// over by later starts are dispatched on.
    /// </summary>
    class frmDaemon : Form
    {
        public frmDaemon()
        {
            ShowInTaskbar = false;
            Text = "报表设计器";
            // 创建句柄, 以便其它线程可以调度到此窗口
            CreateHandle();
        }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(false);
        }

        /// <summary>
        /// Runs a command line handed over by a later start.
        /// </summary>
        internal void HandleCommandLine(string[] args)
        {
            SimpleLog.Log("收到命令: " + string.Join(" ", args));
            if (VariableContext.ParseArguments(args))
            {
                QuietApplicationLauncher.DispatchCmd(this);
            }
        }
    }
}
