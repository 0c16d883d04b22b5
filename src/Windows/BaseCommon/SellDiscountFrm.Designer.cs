namespace CalmeVik.GBMMS.Windows.BaseCommon
{
    partial class SellDiscountFrm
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
            this.gpbType = new System.Windows.Forms.GroupBox();
            this.rdoRow = new System.Windows.Forms.RadioButton();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.nebDiscount = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpbType.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbType
            // 
            this.gpbType.Controls.Add(this.rdoRow);
            this.gpbType.Controls.Add(this.rdoAll);
            this.gpbType.Location = new System.Drawing.Point(12, 10);
            this.gpbType.Name = "gpbType";
            this.gpbType.Size = new System.Drawing.Size(220, 50);
            this.gpbType.TabIndex = 0;
            this.gpbType.TabStop = false;
            this.gpbType.Text = "打折范围";
            // 
            // rdoRow
            // 
            this.rdoRow.AutoSize = true;
            this.rdoRow.Checked = true;
            this.rdoRow.Location = new System.Drawing.Point(16, 20);
            this.rdoRow.Name = "rdoRow";
            this.rdoRow.Size = new System.Drawing.Size(59, 16);
            this.rdoRow.TabIndex = 0;
            this.rdoRow.TabStop = true;
            this.rdoRow.Text = "当前行";
            this.rdoRow.UseVisualStyleBackColor = true;
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Location = new System.Drawing.Point(110, 20);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(71, 16);
            this.rdoAll.TabIndex = 1;
            this.rdoAll.Text = "全部成药";
            this.rdoAll.UseVisualStyleBackColor = true;
            // 
            // lblDiscount
            // 
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Location = new System.Drawing.Point(26, 76);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(65, 12);
            this.lblDiscount.TabIndex = 1;
            this.lblDiscount.Text = "折扣(%)：";
            // 
            // nebDiscount
            // 
            this.nebDiscount.Location = new System.Drawing.Point(97, 72);
            this.nebDiscount.MaxLength = 3;
            this.nebDiscount.Name = "nebDiscount";
            this.nebDiscount.Size = new System.Drawing.Size(80, 21);
            this.nebDiscount.TabIndex = 2;
            this.nebDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(76, 108);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 28);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(157, 108);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SellDiscountFrm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 148);
            this.Controls.Add(this.gpbType);
            this.Controls.Add(this.lblDiscount);
            this.Controls.Add(this.nebDiscount);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SellDiscountFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "销售打折";
            this.gpbType.ResumeLayout(false);
            this.gpbType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gpbType;
        private System.Windows.Forms.RadioButton rdoRow;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.Label lblDiscount;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebDiscount;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
