namespace CalmeVik.GBMMS.Windows.Login
{
    partial class ChangeWorkFrm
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
            this.gpbPay = new System.Windows.Forms.GroupBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblMdcPay = new System.Windows.Forms.Label();
            this.lblMdcChsPay = new System.Windows.Forms.Label();
            this.lblSum = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpbPay.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbPay
            // 
            this.gpbPay.Controls.Add(this.lblUserName);
            this.gpbPay.Controls.Add(this.lblMdcPay);
            this.gpbPay.Controls.Add(this.lblMdcChsPay);
            this.gpbPay.Controls.Add(this.lblSum);
            this.gpbPay.Location = new System.Drawing.Point(12, 10);
            this.gpbPay.Name = "gpbPay";
            this.gpbPay.Size = new System.Drawing.Size(240, 130);
            this.gpbPay.TabIndex = 0;
            this.gpbPay.TabStop = false;
            this.gpbPay.Text = "本班收款";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(20, 24);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(53, 12);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "收银员：";
            // 
            // lblMdcPay
            // 
            this.lblMdcPay.AutoSize = true;
            this.lblMdcPay.Location = new System.Drawing.Point(20, 50);
            this.lblMdcPay.Name = "lblMdcPay";
            this.lblMdcPay.Size = new System.Drawing.Size(65, 12);
            this.lblMdcPay.TabIndex = 1;
            this.lblMdcPay.Text = "成药收款：";
            // 
            // lblMdcChsPay
            // 
            this.lblMdcChsPay.AutoSize = true;
            this.lblMdcChsPay.Location = new System.Drawing.Point(20, 76);
            this.lblMdcChsPay.Name = "lblMdcChsPay";
            this.lblMdcChsPay.Size = new System.Drawing.Size(65, 12);
            this.lblMdcChsPay.TabIndex = 2;
            this.lblMdcChsPay.Text = "中药收款：";
            // 
            // lblSum
            // 
            this.lblSum.AutoSize = true;
            this.lblSum.Location = new System.Drawing.Point(20, 102);
            this.lblSum.Name = "lblSum";
            this.lblSum.Size = new System.Drawing.Size(65, 12);
            this.lblSum.TabIndex = 3;
            this.lblSum.Text = "合计收款：";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(96, 150);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 28);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "交班";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(177, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ChangeWorkFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 190);
            this.Controls.Add(this.gpbPay);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeWorkFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "交班";
            this.gpbPay.ResumeLayout(false);
            this.gpbPay.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpbPay;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblMdcPay;
        private System.Windows.Forms.Label lblMdcChsPay;
        private System.Windows.Forms.Label lblSum;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
