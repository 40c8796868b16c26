/*
 * Opens a print template, builds a FastReport report from it, fills it with data and then previews
 * it or prints it. The load chain is LoadLatestPrintTemplates, then HandleOpenTemplate, then
 * LoadReport, then LoadTemplatePrintData. A template comes either online by id or from a local
 * file, and both kinds reach LoadReport as base64 text. The data-loading call is generic over the
 * handler's process type, so it is invoked through reflection. VariableContext.ShowPrintDialog and
 * DirectPrint choose between preview, printing through a dialog and direct printing with saved
 * printer settings. Both asynchronous continuations run on the UI scheduler captured in Load.
 */
using WelnoLin.Handlers;
using WelnoLin.Models;
using WelnoLin.Utility;
using FastReport;
using FastReport.Forms;
using RailwaySharp.ErrorHandling;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
namespace WelnoLin
{
    /// <summary>
    /// 打印预览窗体
    /// </summary>
    public partial class frmPrintPreview : Form
    {
        /// <summary>
        /// Null when the internal constructor is used. It is passed to designer forms and hidden
        /// once the preview form has been set up.
        /// </summary>
        private readonly frmInit _frmInitInstance;
        /// <summary>
        /// Self reference, used as the owner of the error boxes shown from task continuations.
        /// </summary>
        private readonly frmPrintPreview _frmPrintPreviewInstance;
        /// <summary>
        /// Captured in Load before any load starts. ContinueWith throws on a null scheduler, so
        /// both continuations depend on it being set.
        /// </summary>
        private TaskScheduler _uiScheduler;

        /// <summary>
        /// Replaced with a new report on every LoadReport call; the data continuation fills,
        /// prepares and prints this field.
        /// </summary>
        private FastReport.Report _report = null;
        /// <summary>
        /// Starts from the command line and is overwritten with the type of each opened template.
        /// It chooses the fallback handler, is passed to data loading and names the saved
        /// printer-settings file.
        /// </summary>
        private string _type = null;
        private string _condition = null;
        /// <summary>
        /// Set when a local template opens and cleared when an online one opens;
        /// LoadLatestPrintTemplates reopens it instead of the list's first entry.
        /// </summary>
        private PrintTemplateModel _localTemplate = null;
        private List<PrintTemplateModel> _printTemplates = null;

        /// <summary>
        /// Takes type, condition and template list from VariableContext, then records the init form
        /// for the designer and for hiding.
        /// </summary>
        public frmPrintPreview(frmInit frmInitInstance) : this(
            VariableContext.CommandLineOptions.Type,
            VariableContext.CommandLineOptions.Condition,
            VariableContext.PrintTemplates
        )
        {
            this._frmInitInstance = frmInitInstance;
        }

        /// <summary>
        /// The FastReport locale is loaded from an embedded resource before InitializeComponent
        /// creates the preview control.
        /// </summary>
        internal frmPrintPreview(string type, string condition, List<PrintTemplateModel> printTemplates)
        {
            this._type = type;
            this._condition = condition;
            this._printTemplates = printTemplates;
            this._frmPrintPreviewInstance = this;
            FastReport.Utils.Res.LoadLocale(Assembly.GetExecutingAssembly().GetManifestResourceStream("WelnoLin.Localization.Chinese (Simplified).frl"));
            InitializeComponent();
        }

        #region 表单加载相关

        private void frmPrintPreview_Load(object sender, EventArgs e)
        {
            if (this._uiScheduler == null)
            {
                // 获取UI线程引用
                this._uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            }

            // Print-dialog mode skips all toolbar setup and shows only the loading screen while
            // the template and data load.
            if (VariableContext.ShowPrintDialog)
            {
                this.InitializeDirectPrintForm();
            }
            else
            {
                this.InitializePrintPreviewForm();
            }
        }

        #endregion

        #region 方法处理

        /// <summary>
        /// 打印预览窗口控制栏按钮点击事件处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolBar_ItemClick(object sender, EventArgs e)
        {
            // Only the two custom buttons are handled; clicks on any other toolbar item do nothing
            // here.
            var buttonItem = sender as FastReport.DevComponents.DotNetBar.ButtonItem;
            if (buttonItem != null)
            {
                if (buttonItem.Name == "btnChooseTemplate")
                {
                    var form = new frmChooseTemplate(this._type);
                    var dialogResult = form.ShowDialog(this);
                    if (dialogResult == DialogResult.OK)
                    {
                        // Choosing a template rebuilds the report and reloads its data through the
                        // same chain used at load.
                        this.HandleOpenTemplate(form.SelectedTemplate);
                    }
                    return;
                }

                if (buttonItem.Name == "btnDesign")
                {
                    // The designer is modal, and the preview is not reloaded after it closes.
                    var frm = new frmDesigner(this._frmInitInstance);
                    frm.ShowDialog(this);
                    return;
                }
            }
        }

        /// <summary>
        /// Picks the template to open: the last opened local template first, otherwise the first
        /// list entry, otherwise an offer to design one.
        /// </summary>
        private void LoadLatestPrintTemplates()
        {
            //是否本地模板
            if (this._localTemplate != null)
            {
                //直接加载本地模板
                this.HandleOpenTemplate(this._localTemplate);
                return;
            }

            // _printTemplates must not be null here. If the list is empty, declining the prompt
            // returns with no report loaded; the hidden print-dialog form closes.
            if (this._printTemplates.Any() == false)
            {
                var dialogResult = MessageUtil.ShowConfirmMessageBox(this, "当前未找到适用该数据的模板, 是否设计一个新的模板?", "请确认");
                if (dialogResult == false)
                {
                    if (VariableContext.ShowPrintDialog)
                    {
                        // Posted: closing inside Load would dispose the form before Show returns.
                        this.BeginInvoke(new Action(this.Close));
                    }
                    return;
                }
                //显示设计器窗口
                var designerForm = new frmDesigner(this._frmInitInstance);
                // After the designer closes, no report is loaded by this method.
                designerForm.ShowDialog(this);
            }
            else
            {
                // The list order alone decides which template opens by default.
                this.HandleOpenTemplate(this._printTemplates.First());
            }
        }
        /// <summary>
        /// 处理打开模板的情况
        /// </summary>
        /// <param name="template"></param>
        private void HandleOpenTemplate(PrintTemplateModel template)
        {
            //是否在线模板
            if (template.IsOnline)
            {
                // Clearing this makes a later LoadLatestPrintTemplates use the template list
                // again.
                _localTemplate = null;
                //ID获取Base64数据
                DesignerDataLoader.LoadTemplateAsync(template.Id)
                    .ContinueWith(task =>
                    {
                        // Runs on the UI scheduler, so the error box and LoadReport can touch the
                        // form directly.
                        if (task.IsFaulted || task.IsCanceled)
                        {
                            MessageUtil.ShowErrorMessageBox(this._frmPrintPreviewInstance, "无法加载模板数据");
                            return;
                        }
                        if (task.Result.Tag == ResultType.Bad)
                        {
                            var error = task.Result.FailedWith().FirstOrDefault();
                            MessageUtil.ShowErrorMessageBox(this._frmPrintPreviewInstance, error ?? "无法加载模板数据");
                            return;
                        }
                        var base64Data = task.Result.SucceededWith();
                        // _type changes only after a successful load, and it is set before
                        // LoadReport so the handler and the data call use the same type.
                        _type = template.Type;
                        this.LoadReport(base64Data, template);
                    }, this._uiScheduler);
            }
            else
            {
                _localTemplate = template;
                // A missing or unreadable file throws out of this method, since nothing here
                // catches it. Text that is not already base64 is UTF-8 encoded to base64, so
                // LoadReport always receives base64.
                var templateData = File.ReadAllText(template.LocalFilePath, Encoding.UTF8);
                if (TemplateService.IsBase64(templateData))
                {
                    _type = template.Type;
                    this.LoadReport(templateData, template);
                }
                else
                {
                    var base64String = Convert.ToBase64String(Encoding.UTF8.GetBytes(templateData));
                    _type = template.Type;
                    this.LoadReport(base64String, template);
                }
            }
        }

        /// <summary>
        /// 加载打开报表的打印数据
        /// </summary>
        /// <param name="base64Content">base64编码的模板文件</param>
        private void LoadReport(string base64Content = null, object tag = null)
        {
            // Each call starts a fresh report with C# as its script language, replacing the
            // previous one.
            _report = new FastReport.Report
            {
                ScriptLanguage = FastReport.Language.CSharp,
            };

            // Null or blank content leaves the report empty instead of loading a template.
            if (string.IsNullOrWhiteSpace(base64Content) == false)
            {
                _report.LoadFromString(base64Content);
            }
            // Only preview mode binds the preview control; print modes print without showing
            // pages.
            if (!VariableContext.ShowPrintDialog)
            {
                _report.Preview = frPrintPreview;
            }

            // A tag that is not a PrintTemplateModel gives null here, and LoadTemplatePrintData
            // then falls back to _type.
            LoadTemplatePrintData((tag as PrintTemplateModel)?.Type);
        }

        private void LoadTemplatePrintData(string type)
        {
            // The handler is chosen by the template type, but the data call below always uses
            // _type. HandleOpenTemplate sets _type to the template type before this runs, so in
            // that path the two match.
            var printTemplateHandler = PrintTemplateHandlerCache.Get(type ?? this._type);
            // The process type is only known from the handler at runtime, so the private static
            // generic loader is closed over it by reflection and the returned Task is awaited
            // untyped.
            var result = (Task)typeof(DesignerDataLoader)
                .GetMethod("LoadTemplatePrintDataAsync", BindingFlags.NonPublic | BindingFlags.Static)
                .MakeGenericMethod(printTemplateHandler.GetProcessType())
                .Invoke(null, new object[] { this._type, this._condition });

            result.ContinueWith(task =>
            {
                if (task.IsFaulted || task.IsCanceled)
                {
                    MessageUtil.ShowErrorMessageBox(this._frmPrintPreviewInstance, "无法加载打印数据");
                    return;
                }
                // The task's generic result type is unknown here, so Result, Tag, Messages and
                // Success are read by reflection and must exist under these names.
                object taskResult = task.GetType().GetProperty("Result").GetValue(task, null);
                if ((ResultType)taskResult.GetType().GetProperty("Tag").GetValue(taskResult, null) == ResultType.Bad)
                {
                    var errors = (IEnumerable<string>)taskResult.GetType().GetProperty("Messages").GetValue(taskResult, null);
                    MessageUtil.ShowErrorMessageBox(this._frmPrintPreviewInstance, errors?.FirstOrDefault() ?? "无法加载打印数据");
                    return;
                }
                var printData = (IEnumerable)taskResult.GetType().GetProperty("Success").GetValue(taskResult, null);

                try
                {
                    // The handler must fill the report before Prepare builds its pages; preview
                    // and printing use only the prepared pages.
                    printTemplateHandler.ProcessData(this._report, printData);
                    this._report.Prepare();
                    //是否直接打印
                    if (VariableContext.DirectPrint)
                    {
                        //这里需要取到打印机对象
                        var prtSetDir = Path.Combine(VariableContext.RootPath, "prtsettings");
                        // One settings file per type; for example, a type of order gives
                        // RootPath/prtsettings/order.yprt.
                        var lastFile = Path.Combine(prtSetDir, $"{this._type}.yprt");
                        PrinterSettings settings = null;
                        if (File.Exists(lastFile))
                        {
                            try
                            {
                                // A read error is swallowed, leaving settings null so the dialog
                                // is shown. Undecodable content does not reach the dialog, because
                                // SettingFromString returns default printer settings.
                                settings = this.SettingFromString(File.ReadAllText(lastFile, Encoding.UTF8));
                            }
                            catch { }
                        }

                        if (settings == null)
                        {
                            // The choice is saved so later direct prints of this type skip the
                            // dialog; cancelling prints nothing and saves nothing.
                            if (!this._report.ShowPrintDialog(out settings))
                            {
                                this.Close();
                                return;
                            }
                            if (!Directory.Exists(prtSetDir))
                            {
                                Directory.CreateDirectory(prtSetDir);
                            }
                            File.WriteAllText(lastFile, SettingToString(settings), Encoding.UTF8);
                        }

                        // The loading screen is closed before printing starts.
                        LoadingHelper.CloseForm();
                        this._report.PrintPrepared(settings);

                        this.Close();

                    }
                    //打印前显示打印对话框
                    else if (VariableContext.ShowPrintDialog)
                    {
                        LoadingHelper.CloseForm();
                        this._report.Print();
                        // In print-dialog mode the form closes after Print returns.
                        this.Close();
                    }
                    else
                    {
                        // Shows the prepared pages in the preview control bound in LoadReport; the
                        // form stays open.
                        this._report.ShowPrepared();
                    }

                }
                catch (Exception ex)
                {
                    // Errors from the handler, Prepare, printing or preview are reported, and the
                    // form stays open.
                    MessageUtil.ShowErrorMessageBox(this._frmPrintPreviewInstance, $"无法加载打印模板:\r\n{ex.Message}");
                }
            }, this._uiScheduler);
        }


        /// <summary>
        /// Shows the form modelessly; the mode-dependent handling is in InternalHandleShowForm.
        /// </summary>
        public void ShowForm()
        {
            InternalHandleShowForm(false);
        }

        /// <summary>
        /// Shows the form modally; the mode-dependent handling is in InternalHandleShowForm.
        /// </summary>
        public void ShowDialogForm()
        {
            InternalHandleShowForm(true);
        }

        private void InternalHandleShowForm(bool isDialog)
        {
            if (VariableContext.ShowPrintDialog == false)
            {
                if (isDialog)
                    ShowDialog();
                else
                    Show();
                // After ShowDialog these two calls run only once the dialog has closed, because
                // ShowDialog blocks.
                BringToFront();
                Focus();
                return;
            }

            //否则最小化显示
            this.ShowInTaskbar = false;
            // In print-dialog mode the form stays minimized and off the taskbar while loading and
            // printing run.
            this.TopMost = true;
            this.WindowState = FormWindowState.Minimized;
            if (isDialog)
            {
                this.ShowDialog();
                return;
            }
            this.Show();
        }

        #endregion

        #region 辅助方法

        /// <summary>
        /// 初始化普通打印窗体
        /// </summary>
        private void InitializeDirectPrintForm()
        {
            //显示加载窗体
            LoadingHelper.ShowLoadingScreen();

            //加载最新的打印模板
            LoadLatestPrintTemplates();
        }
        /// <summary>
        /// 初始化打印预览窗体
        /// </summary>
        private void InitializePrintPreviewForm()
        {
            // Uses ShortName when it is not null, otherwise Name.
            this.Text = $"{VariableContext.TeamInfo.ShortName ?? VariableContext.TeamInfo.Name}-打印预览";

            //窗口高度铺满当前屏幕工作区
            var screen = Screen.FromControl(this);
            if (screen != null)
            {
                // Only the height and top edge follow the screen's working area; the width stays
                // as designed.
                this.Height = screen.WorkingArea.Height;
                this.Top = screen.WorkingArea.Top;
            }

            //FastReport默认定义移除按钮
            var toolBarItemCollection = frPrintPreview.ToolBar.Items;
            // Removes FastReport's built-in open and about buttons from the preview toolbar.
            toolBarItemCollection.Remove("btnOpen");
            toolBarItemCollection.Remove("btnAbout");

            //变更为自定义
            frPrintPreview.ToolBar.SuspendLayout();
            //选择模板
            toolBarItemCollection.Insert(toolBarItemCollection.Count, new FastReport.DevComponents.DotNetBar.ButtonItem
            {
                Name = "btnChooseTemplate",
                Text = "选择模板",
                Enabled = true,
                Visible = true,
                MenuVisibility = FastReport.DevComponents.DotNetBar.eMenuVisibility.VisibleAlways
            });
            //如果能够设计模板，则显示该按钮
            if (VariableContext.CanDesignTemplate)
            {
                //设计模板
                toolBarItemCollection.Insert(toolBarItemCollection.Count, new FastReport.DevComponents.DotNetBar.ButtonItem
                {
                    Name = "btnDesign",
                    Text = "设计模板",
                    Enabled = true,
                    Visible = true,
                    MenuVisibility = FastReport.DevComponents.DotNetBar.eMenuVisibility.VisibleAlways
                });
            }
            // Layout is resumed once all the custom buttons have been inserted.
            frPrintPreview.ToolBar.ResumeLayout(true);

            //绑定事件处理
            frPrintPreview.ToolBar.ItemClick += ToolBar_ItemClick;

            //确保当前窗口可见
            NativeMethods.ForceForegroundWindow(this.Handle);

            //隐藏main
            _frmInitInstance?.Hide();

            //预览打印
            //加载最新的打印模板
            LoadLatestPrintTemplates();
        }

        private void frmPrintPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the loading screen in print-dialog mode, where it is shown, so it does not
            // outlive the form on any exit path.
            if (VariableContext.ShowPrintDialog)
            {
                LoadingHelper.CloseForm();
            }
        }
        /// <summary>
        /// 从打印机首选项转换到字符串
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        private string SettingToString(PrinterSettings settings)
        {
            if (settings == null)
            {
                return null;
            }
            // PrinterName is written as an empty string when null, and SettingFromString then
            // leaves the printer name at its default.
            var element = new XElement("PrinterSettings",
                new XElement("PrinterName", settings.PrinterName ?? string.Empty),
                new XElement("Copies", settings.Copies),
                new XElement("Collate", settings.Collate),
                new XElement("Duplex", settings.Duplex),
                new XElement("PrintRange", settings.PrintRange),
                new XElement("FromPage", settings.FromPage),
                new XElement("ToPage", settings.ToPage));
            // The UTF-8 XML is stored as base64 text and decoded again by SettingFromString.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(element.ToString()));
        }
        /// <summary>
        /// 从指定字符串中恢复打印设置
        /// </summary>
        /// <param name="base64"></param>
        /// <returns></returns>
        private PrinterSettings SettingFromString(string base64)
        {
            try
            {
                // Any bad base64, malformed XML, missing element or unparsable value falls to the
                // catch below.
                var element = XElement.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(base64)));
                var settings = new PrinterSettings();
                var printerName = (string)element.Element("PrinterName");
                if (!string.IsNullOrEmpty(printerName))
                {
                    settings.PrinterName = printerName;
                }
                // Copies is parsed as a short, so a value outside that range fails the whole
                // restore.
                settings.Copies = short.Parse(element.Element("Copies").Value);
                settings.Collate = bool.Parse(element.Element("Collate").Value);
                settings.Duplex = (Duplex)Enum.Parse(typeof(Duplex), element.Element("Duplex").Value);
                settings.PrintRange = (PrintRange)Enum.Parse(typeof(PrintRange), element.Element("PrintRange").Value);
                settings.FromPage = int.Parse(element.Element("FromPage").Value);
                settings.ToPage = int.Parse(element.Element("ToPage").Value);
                return settings;
            }
            catch (Exception)
            {
                // On failure the caller gets default settings rather than null, so the print
                // dialog is not shown again.
                return new PrinterSettings();
            }
        }
        #endregion
    }
}
