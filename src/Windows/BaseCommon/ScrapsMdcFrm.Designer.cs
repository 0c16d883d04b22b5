namespace CalmeVik.GBMMS.Windows.BaseCommon
{
    partial class ScrapsMdcFrm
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlScraps = new System.Windows.Forms.Panel();
            this.lblCount = new System.Windows.Forms.Label();
            this.nebCount = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.lblReason = new System.Windows.Forms.Label();
            this.txtReason = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlScraps.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlScraps
            // 
            this.pnlScraps.Controls.Add(this.lblCount);
            this.pnlScraps.Controls.Add(this.nebCount);
            this.pnlScraps.Controls.Add(this.lblReason);
            this.pnlScraps.Controls.Add(this.txtReason);
            this.pnlScraps.Controls.Add(this.btnOk);
            this.pnlScraps.Controls.Add(this.btnCancel);
            this.pnlScraps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlScraps.Location = new System.Drawing.Point(0, 330);
            this.pnlScraps.Name = "pnlScraps";
            this.pnlScraps.Size = new System.Drawing.Size(560, 70);
            this.pnlScraps.TabIndex = 2;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(12, 12);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(65, 12);
            this.lblCount.TabIndex = 0;
            this.lblCount.Text = "报损数量：";
            // 
            // nebCount
            // 
            this.nebCount.DecimalLength = 2;
            this.nebCount.Location = new System.Drawing.Point(83, 8);
            this.nebCount.Name = "nebCount";
            this.nebCount.Size = new System.Drawing.Size(80, 21);
            this.nebCount.TabIndex = 1;
            // 
            // lblReason
            // 
            this.lblReason.AutoSize = true;
            this.lblReason.Location = new System.Drawing.Point(180, 12);
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(65, 12);
            this.lblReason.TabIndex = 2;
            this.lblReason.Text = "报损原因：";
            // 
            // txtReason
            // 
            this.txtReason.Location = new System.Drawing.Point(251, 8);
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new System.Drawing.Size(297, 21);
            this.txtReason.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(382, 36);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 28);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(473, 36);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "退出(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ScrapsMdcFrm
            // 
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Controls.Add(this.pnlScraps);
            this.Name = "ScrapsMdcFrm";
            this.Text = "报损";
            this.pnlScraps.ResumeLayout(false);
            this.pnlScraps.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlScraps;
        private System.Windows.Forms.Label lblCount;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebCount;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.TextBox txtReason;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
