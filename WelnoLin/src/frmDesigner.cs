/*
 * Hosts the FastReport designer control and routes its Save, Save As and Open commands, plus an
 * added menu, to template handling backed by DesignerDataLoader and local files. On load it opens
 * the open local-file template if one is set, otherwise a template from the supplied list (by
 * numeric Id when the condition parses as one), or it offers to start a blank report. Each path
 * that shows a report ends in AddNewReport, which offers to save unsaved work, builds a fresh
 * Report, stores its source in the designer's Tag and then loads sample design data for the
 * template type. Async results come back through the UI scheduler captured in the Load handler.
 */
using WelnoLin.Handlers;
using WelnoLin.Models;
using FastReport;
using FastReport.Design;
using FastReport.DevComponents.DotNetBar;
using FastReport.Utils;
using Newtonsoft.Json;
using RailwaySharp.ErrorHandling;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelnoLin {
    /// <summary>
    /// 设计器窗体
    /// </summary>
    public partial class frmDesigner : Form {

        /// <summary>
        /// Splash form hidden once the designer is ready; it stays null when the form is built with
        /// the three-argument constructor.
        /// </summary>
        private readonly frmInit _frmInitInstance;
        /// <summary>
        /// Reference to this form, used as the owner of message boxes shown from task
        /// continuations.
        /// </summary>
        private readonly frmDesigner _frmDesignerInstance;
        /// <summary>
        /// Captured in Load; every continuation here that touches controls or shows dialogs is
        /// scheduled on it.
        /// </summary>
        private TaskScheduler _uiScheduler;
        /// <summary>
        /// Report currently in the designer; AddNewReport replaces it and LoadTemplateDesignData
        /// fills it with design data.
        /// </summary>
        private FastReport.Report _report;
        /// <summary>
        /// Template type that picks the data handler and is passed to list and restore calls; it
        /// changes whenever a template is opened or a file's type is chosen.
        /// </summary>
        private string _type;
        /// <summary>
        /// Command-line condition: if it parses as an integer it selects the start-up template by
        /// Id, and it is always passed to the design-data loader.
        /// </summary>
        private string _condition;
        /// <summary>
        /// Set while a local-file template is open and cleared when an online one is opened;
        /// LoadLatestPrintTemplates reopens it ahead of the list.
        /// </summary>
        private PrintTemplateModel _localTemplate;
        /// <summary>
        /// Templates available for the current type; the first entry opens by default, and
        /// RefreshPrintTemplateList replaces the list.
        /// </summary>
        private List<PrintTemplateModel> _printTemplates;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Takes type, condition and template list from VariableContext, then keeps the splash form
        /// so Load can hide it.
        /// </summary>
        internal frmDesigner(frmInit frmInitInstance) : this(VariableContext.CommandLineOptions.Type, VariableContext.CommandLineOptions.Condition, VariableContext.PrintTemplates) {
            _frmInitInstance = frmInitInstance;
        }

        internal frmDesigner(string type, string condition, List<PrintTemplateModel> printTemplates) {
            _type = type;
            _condition = condition;
            _printTemplates = printTemplates;
            _frmDesignerInstance = this;
            // The locale is loaded before InitializeComponent, so it is in place before the
            // designer control is created.
            Res.LoadLocale(Assembly.GetExecutingAssembly().GetManifestResourceStream($"WelnoLin.Localization.Chinese (Simplified).frl"));
            InitializeComponent();
        }

        private void frmDesigner_Load(object sender, EventArgs e) {
            // Must be captured here on the UI thread; opening templates below already depends on
            // it.
            _uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            // The short team name is preferred, falling back to the full name.
            Text = (VariableContext.TeamInfo.ShortName ?? VariableContext.TeamInfo.Name) + "-报表设计器";
            Icon = Properties.Resources.design;
            WindowState = FormWindowState.Maximized;
            //屏蔽帮助
            fastReportDesigner.MainMenu.miHelp.Visible = false;
            //屏蔽语言切换
            fastReportDesigner.MainMenu.miFileSelectLanguage.Visible = false;
            //屏蔽打开
            fastReportDesigner.MainMenu.miFileOpen.Visible = false;
            //屏蔽新建
            fastReportDesigner.MainMenu.miFileNew.Visible = false;
            //修改另存为菜单文本
            fastReportDesigner.MainMenu.miFileSaveAs.Text = "另存为...";
            // The designer's Save, Save As and Open commands are routed to this form's own
            // template handling.
            fastReportDesigner.cmdSave.CustomAction += (sender1, e1) => {
                //保存
                SaveReport();
            };
            fastReportDesigner.cmdSaveAs.CustomAction += (sender1, e1) => {
                //另存为
                SaveReportOnlineAsNew();
            };
            fastReportDesigner.cmdOpen.CustomAction += (sender1, e1) => {
                //打开
                OpenReport();
            };
            // The menu is added and the splash hidden only once the designer is set up; the window
            // is then forced to the front.
            AddMenuToDesigner();
            if (_frmInitInstance != null) {
                _frmInitInstance.Hide();
            }
            NativeMethods.ForceForegroundWindow(Handle);
            // Runs last in Load, after the scheduler and menu exist, since opening a template
            // starts async work.
            LoadLatestPrintTemplates();
            AllowDrop = true;
            DragEnter += FrmDesigner_DragEnter;
            DragDrop += FrmDesigner_DragDrop;
        }

        /// <summary>
        /// Only file drops are accepted, shown as a copy.
        /// </summary>
        private void FrmDesigner_DragEnter(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        private void FrmDesigner_DragDrop(object sender, DragEventArgs e) {
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only the first dropped file is used; a path that is not an existing file is ignored.
            if (fileNames != null && fileNames.Any()) {
                var path = fileNames[0];
                if (!File.Exists(path)) {
                    return;
                }
                OpenReport(path);
            }
        }

        /// <summary>
        /// 添加操作菜单
        /// </summary>
        private void AddMenuToDesigner() {
            // Adds a top-level menu whose items create, choose, refresh, restore and download
            // templates.
            ButtonItem mainMenu = fastReportDesigner.MainMenu.CreateMenuItem();
            mainMenu.Text = "cyvero(&Y)";
            mainMenu.ForeColor = Color.MediumVioletRed;
            fastReportDesigner.MainMenu.Items.Add(mainMenu);
            mainMenu.SubItems.Add(fastReportDesigner.MainMenu.CreateMenuItem("创建新模板", HandleCreateNewTemplate));
            mainMenu.SubItems.Add(fastReportDesigner.MainMenu.CreateMenuItem("选择模板...", HandleChooseTemplateToDesign));
            mainMenu.SubItems.Add(fastReportDesigner.MainMenu.CreateMenuItem("刷新模板列表...", HandleRefreshPrintTemplateList));
            mainMenu.SubItems.Add(fastReportDesigner.MainMenu.CreateMenuItem("恢复默认模板", HandleRestoreTemplate));
            mainMenu.SubItems.Add(fastReportDesigner.MainMenu.CreateMenuItem("下载模板", HandleDownloadTemplate));
            fastReportDesigner.MainMenu.UpdateUIStyle();
        }

        private void HandleDownloadTemplate(object sender, EventArgs e) {
            // Asks for a zip target, then leaves the download to TemplateService, reporting
            // through this form and the UI scheduler.
            var saveFileDialog = new SaveFileDialog() {
                Filter = "压缩文件(*.zip)|*.zip|所有文件(*.*)|*.*",
                FileName = "一葫芦打印模板",
                RestoreDirectory = true
            };
            if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                TemplateService.DownloadTemplate(saveFileDialog.FileName, _frmDesignerInstance, _uiScheduler);
            }
        }

        private void HandleRestoreTemplate(object sender, EventArgs e) {
            // After confirmation, restores the server default for the current type; on success the
            // list is reloaded and the returned template opened. A fault, cancellation or Bad
            // result all give the same error message.
            if (MessageUtil.ShowConfirmMessageBox(_frmDesignerInstance, "恢复默认模板后, 您对该模板的修改都会还原，确定要恢复默认模板吗?", "请确认")) {
                DesignerDataLoader.RestoreDefaultTemplateAsync(_type).ContinueWith(task => {
                    if (task.IsFaulted || task.IsCanceled || task.Result.Tag == ResultType.Bad) {
                        MessageUtil.ShowErrorMessageBox(_frmDesignerInstance, "还原默认模板出现错误");
                        return;
                    }
                    RefreshPrintTemplateList(true);
                    HandleOpenTemplate(task.Result.SucceededWith());
                }, _uiScheduler);
            }
        }

        private void HandleCreateNewTemplate(object sender, EventArgs e) {
            AddNewReport();
        }

        private void HandleChooseTemplateToDesign(object sender, EventArgs e) {
            // With an empty list and no unsaved changes, a blank report is offered instead of an
            // empty chooser; otherwise the chooser for the current type opens.
            if (!_printTemplates.Any() && !IsReportDirty()) {
                if (MessageUtil.ShowConfirmMessageBox(this, "当前未找到适用该数据的模板, 是否设计一个新的模板?", "请确认")) {
                    AddNewReport();
                }
            } else {
                var frmChooser = new frmChooseTemplate(_type);
                if (frmChooser.ShowDialog(this) == DialogResult.OK) {
                    HandleOpenTemplate(frmChooser.SelectedTemplate);
                }
            }
        }

        private void HandleRefreshPrintTemplateList(object sender, EventArgs e) {
            RefreshPrintTemplateList(true);
        }

        /// <summary>
        /// 加载打印数据, 并将版本最新模板显示
        /// </summary>
        private void LoadLatestPrintTemplates() {
            // Start-up selection. Example: with condition "42" and a template of Id 42 in the
            // list, that template opens; with "abc", or no Id 42, the first template opens.
            if (_localTemplate != null) {
                HandleOpenTemplate(_localTemplate);
            } else {
                // Same empty-list rule as the chooser: only without unsaved changes is a blank
                // report offered. Otherwise the list is expected to hold at least one entry for
                // First.
                if (!_printTemplates.Any() && !IsReportDirty()) {
                    if (MessageUtil.ShowConfirmMessageBox(this, "当前未找到适用该数据的模板, 是否设计一个新的模板?", "请确认")) {
                        AddNewReport();
                    }
                } else {
                    var template = _printTemplates.First();
                    if (!string.IsNullOrWhiteSpace(_condition)) {
                        int tmpId = 0;
                        if (int.TryParse(_condition, out tmpId)) {
                            var tmp = _printTemplates.Where(p => p.Id == tmpId).FirstOrDefault();
                            if (tmp != null) {
                                template = tmp;
                            }
                        }
                    }
                    HandleOpenTemplate(template);
                }
            }
        }

        /// <summary>
        /// 打开模板
        /// </summary>
        /// <param name="template">模板</param>
        private void HandleOpenTemplate(PrintTemplateModel template) {
            // Online templates are fetched by Id and opened on the UI thread; local ones are read
            // synchronously from LocalFilePath. In both cases _type takes the template's type
            // before the report is built.
            if (template.IsOnline) {
                _localTemplate = null;
                DesignerDataLoader.LoadTemplateAsync(template.Id).ContinueWith(task => {
                    if (task.IsFaulted || task.IsCanceled) {
                        MessageUtil.ShowErrorMessageBox(_frmDesignerInstance, "无法加载模板数据");
                        return;
                    }
                    if (task.Result.Tag == ResultType.Bad) {
                        MessageUtil.ShowErrorMessageBox(_frmDesignerInstance, task.Result.FailedWith().FirstOrDefault() ?? "无法加载模板数据");
                        return;
                    }
                    var success = task.Result.SucceededWith();
                    _type = template.Type;
                    AddNewReport(success, template);
                }, _uiScheduler);
            } else {
                _localTemplate = template;
                // The file may hold raw report text or text already in Base64; raw text is encoded
                // as UTF-8 Base64, so AddNewReport receives Base64 in both cases.
                var data = File.ReadAllText(template.LocalFilePath, Encoding.UTF8);
                if (TemplateService.IsBase64(data)) {
                    _type = template.Type;
                    AddNewReport(data, template);
                } else {
                    _type = template.Type;
                    AddNewReport(Convert.ToBase64String(Encoding.UTF8.GetBytes(data)), template);
                }
            }
        }

        /// <summary>
        /// 获取当前打开的报表是否被更改过
        /// </summary>
        /// <returns></returns>
        private bool IsReportDirty() {
            // The enabled state of the designer's Save menu item serves as the unsaved-changes
            // flag.
            return this.fastReportDesigner.MainMenu.miFileSave.Enabled;
        }

        /// <summary>
        /// 将模板保存到在线模板
        /// </summary>
        /// <param name="template">模板</param>
        /// <param name="templateBase64">模板base64</param>
        private void SaveOnlineTemplate(PrintTemplateModel template, string templateBase64) {
            // Asks for a name, prefilled from the template or empty; cancelling aborts without
            // saving, and the dialog is disposed on both paths.
            frmSaveFile fsf = new frmSaveFile((template.Name ?? ""));
            fsf.ShowDialog();
            if (fsf.DialogResult != DialogResult.OK) {
                fsf.Dispose();
                return;
            }
            var newName = fsf.TemplateName;
            fsf.Dispose();
            // On success the returned model becomes the designer's Tag, so the next Save updates
            // that online template through this method again.
            DesignerDataLoader.SaveTemplateAsync(template.Id, newName, _type, templateBase64).ContinueWith(task => {
                if (task.IsFaulted || task.IsCanceled) {
                    MessageUtil.ShowErrorMessageBox(_frmDesignerInstance, "保存模板发生错误");
                    return;
                }
                if (task.Result.Tag == ResultType.Bad) {
                    MessageUtil.ShowErrorMessageBox(_frmDesignerInstance, task.Result.FailedWith().FirstOrDefault() ?? "保存模板发生错误");
                    return;
                }
                fastReportDesigner.Tag = task.Result.SucceededWith();
                MessageUtil.ShowSuccessMessageBox(_frmDesignerInstance, "模板已保存");
            }, _uiScheduler).ContinueWith(task => {
                // Chained after the result handling, so the list is refreshed silently whether the
                // save succeeded or failed.
                RefreshPrintTemplateList(false);
            });
        }

        /// <summary>
        /// 保存模板
        /// </summary>
        private void SaveReport() {
            // Save dispatches on the designer's Tag: an online template goes to the server; a
            // local template or a string path is overwritten with Base64 UTF-8 text if the file
            // exists; no Tag, as for a new blank report, saves online as a new template.
            var base64 = fastReportDesigner.Report.SaveToStringBase64();
            if (fastReportDesigner.Tag is PrintTemplateModel template) {
                if (template.IsOnline) {
                    SaveOnlineTemplate(template, base64);
                    return;
                } else {
                    if (File.Exists(template.LocalFilePath)) {
                        File.WriteAllText(template.LocalFilePath, base64, Encoding.UTF8);
                        return;
                    }
                }
            } else {
                if (fastReportDesigner.Tag is string localPath) {
                    if (File.Exists(localPath)) {
                        File.WriteAllText(localPath, base64, Encoding.UTF8);
                        return;
                    }
                } else {
                    if (fastReportDesigner.Tag == null) {
                        SaveOnlineTemplate(new PrintTemplateModel() { IsOnline = true }, base64);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 另存为
        /// </summary>
        private void SaveReportOnlineAsNew() {
            // Save As always saves to the server as a new template, whatever the current Tag.
            var base64 = fastReportDesigner.Report.SaveToStringBase64();
            SaveOnlineTemplate(new PrintTemplateModel() { IsOnline = true }, base64);
        }

        private void OpenReport() {
            var ofd = new OpenFileDialog() {
                Filter = "模板文件(*.yhl)|*.yhl|模板文件(*.frx)|*.frx|所有文件(*.*)|*.*",
                RestoreDirectory = true
            };
            // Adds the template cache folder to the dialog's shortcut places.
            ofd.CustomPlaces.Add(TemplateService.GetTemplateCacheDirectory());
            if (ofd.ShowDialog() == DialogResult.OK) {
                OpenReport(ofd.FileName);
            }
        }

        /// <summary>
        /// 打开模板
        /// </summary>
        private void OpenReport(string fileName) {
            // A template type must be chosen first; cancelling leaves the current report as it is.
            // The file is then wrapped in an offline template named after the file and dated by
            // its last write time.
            var frm = new frmChooseTemplateType();
            frm.ShowDialog();
            if (frm.DialogResult != DialogResult.OK) {
                frm.Dispose();
                return;
            }
            _type = frm.TemplateType;
            frm.Dispose();
            FileInfo fi = new FileInfo(fileName);
            PrintTemplateModel template = new PrintTemplateModel {
                Type = frm.TemplateType,
                CreateTime = fi.LastWriteTime,
                Name = fi.Name,
                LocalFilePath = fi.FullName,
                IsOnline = false
            };
            HandleOpenTemplate(template);
        }

        private void RefreshPrintTemplateList(bool showSuccessMessage) {
            // Pulls server templates into VariableContext, then reloads the list for the current
            // type; on any failure _printTemplates keeps its previous contents.
            VariableContext.PullServerPrintTemplates();
            DesignerDataLoader.LoadTemplateListAsync(_type).ContinueWith(task => {
                if (task.IsFaulted || task.IsCanceled || task.Result.Tag == ResultType.Bad) {
                    MessageUtil.ShowErrorMessageBox(_frmDesignerInstance, "无法加载模板数据");
                    return;
                }
                _printTemplates = task.Result.SucceededWith();
                if (showSuccessMessage) {
                    MessageUtil.ShowMessageBox(_frmDesignerInstance, "模板列表已刷新");
                }
            }, _uiScheduler);
        }

        /// <summary>
        /// 创建新报表
        /// </summary>
        /// <param name="base64Content">模板内容</param>
        /// <param name="tag">附带的对象</param>
        private void AddNewReport(string base64Content = null, Object tag = null) {
            // Unsaved changes are offered for saving first; declining discards them. The new
            // report uses C# scripts, and empty content leaves it blank.
            if (IsReportDirty()) {
                if (MessageUtil.ShowConfirmMessageBox(this, "当前模板未保存,是否保存?", "请确认")) {
                    SaveReport();
                }
            }
            _report = new FastReport.Report() { ScriptLanguage = Language.CSharp };
            if (!string.IsNullOrWhiteSpace(base64Content)) {
                _report.LoadFromString(base64Content);
            }
            fastReportDesigner.Report = _report;
            // Tag records the source (template model, or null) that SaveReport dispatches on.
            fastReportDesigner.Tag = tag;
            fastReportDesigner.RefreshLayout();
            // The type comes from the template when there is one, else from _type.
            LoadTemplateDesignData(tag is PrintTemplateModel tmp ? tmp.Type : null);
        }

        /// <summary>
        /// 使用设计器模式加载打印数据
        /// </summary>
        /// <param name="type">模板类型</param>
        private void LoadTemplateDesignData(string type) {
            // The handler for the type names the data class. LoadTemplateDesignDataAsync is a
            // private static generic method, so it is found and closed over that class by
            // reflection, and its result is read back by the property names Result, Tag, Messages
            // and Success; renaming any of them fails only at run time.
            var handler = PrintTemplateHandlerCache.Get(type ?? this._type);
            MethodInfo method = typeof(DesignerDataLoader).GetMethod("LoadTemplateDesignDataAsync", BindingFlags.NonPublic | BindingFlags.Static);
            MethodInfo generic = method.MakeGenericMethod(handler.GetProcessType());
            var task = (Task)generic.Invoke(null, new object[] { _type, _condition });
            task.ContinueWith(task1 => {
                if (task1.IsFaulted || task1.IsCanceled) {
                    MessageUtil.ShowErrorMessageBox(_frmDesignerInstance, "无法加载模板设计数据");
                    return;
                }
                var result = task1.GetType().GetProperty("Result").GetValue(task1);
                var tag = (ResultType)result.GetType().GetProperty("Tag").GetValue(result);
                if (tag == ResultType.Bad) {
                    var failed = (IEnumerable<string>)result.GetType().GetProperty("Messages").GetValue(result);
                    MessageUtil.ShowErrorMessageBox(_frmDesignerInstance, failed?.FirstOrDefault() ?? "无法加载模板设计数据");
                    return;
                }
                var success = (IEnumerable)result.GetType().GetProperty("Success").GetValue(result);
                // The handler binds the loaded rows into the current report before the designer is
                // redrawn.
                handler.ProcessData(_report, success);
                fastReportDesigner.RefreshLayout();
                fastReportDesigner.Refresh();
            }, this._uiScheduler);
        }
    }
}
