using System;
using System.Windows.Forms;

namespace PrivaVan
{
    /// <summary>
    /// 更新窗体: downloads the update with progress, then installs it.
    /// </summary>
    public partial class frmUpdatePreview : Form
    {
        public frmUpdatePreview()
        {
            InitializeComponent();
        }

        private void frmUpdatePreview_Shown(object sender, EventArgs e)
        {
            UpdaterController.DownloadUpdateAsync((received, total) =>
            {
                this.SafeUpdateUI(() =>
                {
                    if (total > 0)
                    {
                        progressBar.Value = (int)Math.Min(100, received * 100 / total);
                    }
                    lblStatus.Text = $"正在下载更新... {received / 1024} KB";
                });
            }, () =>
            {
                this.SafeUpdateUI(() =>
                {
                    lblStatus.Text = "正在安装更新...";
                    UpdaterController.PerformUpdate();
                    Close();
                });
            });
        }

        /// <summary>
        /// A second start broadcasts WM_SHOWME (Windows only): show this window.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && m.Msg == Program.NativeMethods.WM_SHOWME)
            {
                WindowState = FormWindowState.Normal;
                Activate();
            }
            base.WndProc(ref m);
        }
    }
}
