namespace WelnoLin {
    partial class frmDesigner {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDesigner));
            this.fastReportDesigner = new FastReport.Design.StandardDesigner.DesignerControl();
            ((System.ComponentModel.ISupportInitialize)(this.fastReportDesigner)).BeginInit();
            this.SuspendLayout();
            // 
            // fastReportDesigner
            // 
            this.fastReportDesigner.AskSave = true;
            this.fastReportDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fastReportDesigner.LayoutState = resources.GetString("fastReportDesigner.LayoutState");
            this.fastReportDesigner.Location = new System.Drawing.Point(0, 0);
            this.fastReportDesigner.Name = "fastReportDesigner";
            this.fastReportDesigner.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fastReportDesigner.Size = new System.Drawing.Size(907, 514);
            this.fastReportDesigner.TabIndex = 0;
            // 
            // frmDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(907, 514);
            this.Controls.Add(this.fastReportDesigner);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDesigner";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "报表设计器";
            this.Load += new System.EventHandler(this.frmDesigner_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fastReportDesigner)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FastReport.Design.StandardDesigner.DesignerControl fastReportDesigner;

    }
}
