using System;
using System.Windows.Forms;

namespace WelnoLin
{
    /// <summary>
    /// 输入模板名称
    /// </summary>
    public partial class frmSaveFile : Form
    {
        public frmSaveFile(string name)
        {
            InitializeComponent();
            txtName.Text = name;
        }

        /// <summary>
        /// 模板名称
        /// </summary>
        public string TemplateName => txtName.Text.Trim();
    }
}
