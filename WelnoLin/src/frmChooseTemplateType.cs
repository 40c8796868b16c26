using System;
using System.Linq;
using System.Windows.Forms;

namespace WelnoLin
{
    /// <summary>
    /// 选择模板类型
    /// </summary>
    public partial class frmChooseTemplateType : Form
    {
        public frmChooseTemplateType()
        {
            InitializeComponent();
            lstTypes.DisplayMember = "Value";
            lstTypes.Items.AddRange(TemplateService.TypeToNameMap.OrderBy(p => p.Value).Cast<object>().ToArray());
        }

        /// <summary>
        /// 选中的类型代码
        /// </summary>
        public string TemplateType { get; private set; }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (lstTypes.SelectedItem == null)
            {
                MessageUtil.ShowMessageBox(this, "请选择模板类型");
                return;
            }
            TemplateType = ((System.Collections.Generic.KeyValuePair<string, string>)lstTypes.SelectedItem).Key;
            DialogResult = DialogResult.OK;
        }
    }
}
