using RailwaySharp.ErrorHandling;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelnoLin.Models;

namespace WelnoLin
{
    /// <summary>
    /// 选择指定类型的模板
    /// </summary>
    internal partial class frmChooseTemplate : Form
    {
        private readonly string _type;

        public frmChooseTemplate(string type)
        {
            _type = type;
            InitializeComponent();
        }

        /// <summary>
        /// 选中的模板
        /// </summary>
        public PrintTemplateModel SelectedTemplate { get; private set; }

        private void frmChooseTemplate_Load(object sender, EventArgs e)
        {
            var frmInstance = this;
            DesignerDataLoader.LoadTemplateListAsync(_type).ContinueWith(task =>
            {
                if (task.IsFaulted || task.IsCanceled || task.Result.Tag == ResultType.Bad)
                {
                    MessageUtil.ShowErrorMessageBox(frmInstance, "无法加载模板数据");
                    return;
                }
                foreach (var template in task.Result.SucceededWith())
                {
                    lvTemplates.Items.Add(new ListViewItem(new[] { template.Name, template.CreateTime.ToLocalTime().ToString("yyyy-MM-dd HH:mm") }) { Tag = template });
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (lvTemplates.SelectedItems.Count == 0)
            {
                MessageUtil.ShowMessageBox(this, "请选择模板");
                return;
            }
            SelectedTemplate = (PrintTemplateModel)lvTemplates.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
        }
    }
}
