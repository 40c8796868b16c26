namespace WelnoLin
{
    partial class frmPrintPreview
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintPreview));
            this.frPrintPreview = new FastReport.Preview.PreviewControl();
            this.SuspendLayout();
            // 
            // frPrintPreview
            // 
            this.frPrintPreview.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.frPrintPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frPrintPreview.Font = new System.Drawing.Font("宋体", 9F);
            this.frPrintPreview.Location = new System.Drawing.Point(0, 0);
            this.frPrintPreview.Name = "frPrintPreview";
            this.frPrintPreview.PageOffset = new System.Drawing.Point(10, 10);
            this.frPrintPreview.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.frPrintPreview.SaveInitialDirectory = null;
            this.frPrintPreview.Size = new System.Drawing.Size(834, 450);
            this.frPrintPreview.TabIndex = 0;
            // 
            // frmPrintPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 450);
            this.Controls.Add(this.frPrintPreview);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPrintPreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印预览";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrintPreview_FormClosing);
            this.Load += new System.EventHandler(this.frmPrintPreview_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private FastReport.Preview.PreviewControl frPrintPreview;
    }
}
