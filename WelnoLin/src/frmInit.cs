/*
 * Shows a borderless splash while start-up runs on a background task: environment setup, then a
 * request for team data from the server, then an update check. When the data arrives it is stored
 * in VariableContext on the UI thread, the splash hides and QuietApplicationLauncher dispatches
 * the command. A fault in the background steps shows the first real exception and exits.
 */
using RailwaySharp.ErrorHandling;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelnoLin {
    public partial class frmInit : Form {

        private TaskScheduler _uiScheduler;

        public frmInit() {
            this.InitializeComponent();
            try {
                // A failure to enable transparent back colours is ignored.
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            } catch {
            }
        }

        private void frmInit_Load(object sender, EventArgs e) {
            _uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            // Background and transparency key share one colour, so the painted background shows
            // through and only the controls stay visible.
            this.BackColor = Color.DodgerBlue;
            this.TransparencyKey = Color.DodgerBlue;
            Task.Factory.StartNew(() => {
                //读取环境变量
                ReportEnvInitializer.Initialize();
                //从服务器拉取数据
                LoadInitDataAsync();
                //检查客户端更新
                ClientUpdater.CheckUpdate(true);
            }).ContinueWith(task => {
                if (task.IsFaulted) {
                    var ex = QuietApplicationLauncher.GetFirstRealException(task.Exception);
                    MessageUtil.ShowMessageBoxAndExit(this, ex.Message);
                    return;
                }
            });
        }

        private void LoadInitDataAsync() {
            DesignerDataLoader.Init();
            DesignerDataLoader.LoadInitDataAsync().ContinueWith(task => {
                // A fault, cancellation or Bad result shows any exception message, then the
                // data-load failure message and exit.
                if (task.IsFaulted || task.IsCanceled || task.Result.Tag == ResultType.Bad) {
                    if (task.Exception != null) {
                        MessageUtil.ShowErrorMessageBox(this, task.Exception.Message);
                    }
                    MessageUtil.ShowDataLoadFailAndExit(this);
                    return;
                }
                VariableContext.TeamInfo = task.Result.SucceededWith();
                VariableContext.CanDesignTemplate = VariableContext.TeamInfo?.CanDesignTemplate ?? false;
            }, _uiScheduler).ContinueWith(_ => {
                // Chained after the step above, so it runs after both the success and the failure
                // branch.
                this.Hide();
                QuietApplicationLauncher.Init(_uiScheduler);
                QuietApplicationLauncher.DispatchCmd(this, false);
            }, _uiScheduler);
        }

        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x20000;
                return cp;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e) {
            // Paints with the transparency-key colour so the background stays see-through.
            e.Graphics.FillRectangle(Brushes.DodgerBlue, e.ClipRectangle);
        }
    }
}
