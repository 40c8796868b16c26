using System.Drawing;
using System.Windows.Forms;

namespace WelnoLin.Utility
{
    /// <summary>
    /// A small top-most window shown while a print is prepared without a preview.
    /// </summary>
    static class LoadingHelper
    {
        private static Form _loadingForm;

        public static void ShowLoadingScreen()
        {
            CloseForm();
            _loadingForm = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.CenterScreen,
                Size = new Size(240, 60),
                TopMost = true,
                ShowInTaskbar = false
            };
            _loadingForm.Controls.Add(new Label { Text = "正在加载, 请稍候...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            _loadingForm.Show();
        }

        public static void CloseForm()
        {
            _loadingForm?.Close();
            _loadingForm = null;
        }
    }
}
