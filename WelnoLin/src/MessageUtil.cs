using System;
using System.Windows.Forms;

namespace WelnoLin
{
    /// <summary>
    /// Message boxes; safe to call from any thread, with or without an owner.
    /// </summary>
    static class MessageUtil
    {
        private static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (owner is Control control && !control.IsDisposed && control.IsHandleCreated)
            {
                if (control.InvokeRequired)
                {
                    return (DialogResult)control.Invoke(new Func<DialogResult>(() => Show(owner, text, caption, buttons, icon)));
                }
                if (control.Visible)
                {
                    return MessageBox.Show(owner, text, caption, buttons, icon);
                }
            }
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static void ShowMessageBox(IWin32Window owner, string text)
        {
            Show(owner, text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowErrorMessageBox(IWin32Window owner, string text)
        {
            Show(owner, text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowSuccessMessageBox(IWin32Window owner, string text)
        {
            Show(owner, text, "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static bool ShowConfirmMessageBox(IWin32Window owner, string text, string caption)
        {
            return Show(owner, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static void ShowMessageBoxAndExit(IWin32Window owner, string text)
        {
            ShowMessageBox(owner, text);
            Environment.Exit(0);
        }

        public static void ShowDataLoadFailAndExit(IWin32Window owner)
        {
            ShowMessageBoxAndExit(owner, "无法加载企业数据, 即将退出");
        }
    }
}
