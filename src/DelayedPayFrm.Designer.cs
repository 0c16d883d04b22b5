namespace CalmeVik.GBMMS.Windows.POS
{
    partial class DelayedPayFrm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DelayedPayFrm));
            this.dgvDelayPay = new System.Windows.Forms.DataGridView();
            this.btnGetPay = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dgvSellList = new System.Windows.Forms.DataGridView();
            this.dgvSellChsList = new System.Windows.Forms.DataGridView();
            this.lblMdc = new System.Windows.Forms.Label();
            this.lblMdcChs = new System.Windows.Forms.Label();
            this.pnlData = new System.Windows.Forms.Panel();
            this.gpbDelayPay = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDelayPay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellChsList)).BeginInit();
            this.pnlData.SuspendLayout();
            this.gpbDelayPay.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvDelayPay
            // 
            this.dgvDelayPay.AllowUserToAddRows = false;
            this.dgvDelayPay.AllowUserToDeleteRows = false;
            this.dgvDelayPay.BackgroundColor = System.Drawing.SystemColors.Info;
            this.dgvDelayPay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDelayPay.Location = new System.Drawing.Point(21, 20);
            this.dgvDelayPay.Name = "dgvDelayPay";
            this.dgvDelayPay.ReadOnly = true;
            this.dgvDelayPay.RowTemplate.Height = 23;
            this.dgvDelayPay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDelayPay.Size = new System.Drawing.Size(393, 131);
            this.dgvDelayPay.TabIndex = 0;
            this.dgvDelayPay.SelectionChanged += new System.EventHandler(this.dgvDelayPay_SelectionChanged);
            // 
            // btnGetPay
            // 
            this.btnGetPay.Location = new System.Drawing.Point(434, 20);
            this.btnGetPay.Name = "btnGetPay";
            this.btnGetPay.Size = new System.Drawing.Size(75, 30);
            this.btnGetPay.TabIndex = 1;
            this.btnGetPay.Text = "取单(Home)";
            this.btnGetPay.UseVisualStyleBackColor = true;
            this.btnGetPay.Click += new System.EventHandler(this.btnGetPay_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(434, 121);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 30);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除(Del)";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(434, 71);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "退出(End)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dgvSellList
            // 
            this.dgvSellList.AllowUserToAddRows = false;
            this.dgvSellList.AllowUserToDeleteRows = false;
            this.dgvSellList.BackgroundColor = System.Drawing.Color.White;
            this.dgvSellList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSellList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSellList.Enabled = false;
            this.dgvSellList.Location = new System.Drawing.Point(12, 27);
            this.dgvSellList.Name = "dgvSellList";
            this.dgvSellList.ReadOnly = true;
            this.dgvSellList.RowTemplate.Height = 23;
            this.dgvSellList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.ColumnHeaderSelect;
            this.dgvSellList.Size = new System.Drawing.Size(531, 150);
            this.dgvSellList.TabIndex = 4;
            // 
            // dgvSellChsList
            // 
            this.dgvSellChsList.AllowUserToAddRows = false;
            this.dgvSellChsList.AllowUserToDeleteRows = false;
            this.dgvSellChsList.BackgroundColor = System.Drawing.Color.White;
            this.dgvSellChsList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSellChsList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSellChsList.Enabled = false;
            this.dgvSellChsList.Location = new System.Drawing.Point(12, 196);
            this.dgvSellChsList.Name = "dgvSellChsList";
            this.dgvSellChsList.ReadOnly = true;
            this.dgvSellChsList.RowTemplate.Height = 23;
            this.dgvSellChsList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.ColumnHeaderSelect;
            this.dgvSellChsList.Size = new System.Drawing.Size(531, 150);
            this.dgvSellChsList.TabIndex = 5;
            // 
            // lblMdc
            // 
            this.lblMdc.AutoSize = true;
            this.lblMdc.Location = new System.Drawing.Point(12, 12);
            this.lblMdc.Name = "lblMdc";
            this.lblMdc.Size = new System.Drawing.Size(29, 12);
            this.lblMdc.TabIndex = 6;
            this.lblMdc.Text = "药品";
            // 
            // lblMdcChs
            // 
            this.lblMdcChs.AutoSize = true;
            this.lblMdcChs.Location = new System.Drawing.Point(10, 181);
            this.lblMdcChs.Name = "lblMdcChs";
            this.lblMdcChs.Size = new System.Drawing.Size(29, 12);
            this.lblMdcChs.TabIndex = 7;
            this.lblMdcChs.Text = "中药";
            // 
            // pnlData
            // 
            this.pnlData.Controls.Add(this.lblMdc);
            this.pnlData.Controls.Add(this.dgvSellList);
            this.pnlData.Controls.Add(this.dgvSellChsList);
            this.pnlData.Controls.Add(this.lblMdcChs);
            this.pnlData.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlData.Location = new System.Drawing.Point(0, 187);
            this.pnlData.Name = "pnlData";
            this.pnlData.Size = new System.Drawing.Size(555, 358);
            this.pnlData.TabIndex = 9;
            // 
            // gpbDelayPay
            // 
            this.gpbDelayPay.Controls.Add(this.dgvDelayPay);
            this.gpbDelayPay.Controls.Add(this.btnGetPay);
            this.gpbDelayPay.Controls.Add(this.btnDelete);
            this.gpbDelayPay.Controls.Add(this.btnCancel);
            this.gpbDelayPay.Location = new System.Drawing.Point(12, 10);
            this.gpbDelayPay.Name = "gpbDelayPay";
            this.gpbDelayPay.Size = new System.Drawing.Size(531, 171);
            this.gpbDelayPay.TabIndex = 10;
            this.gpbDelayPay.TabStop = false;
            this.gpbDelayPay.Text = "当前挂单";
            // 
            // DelayedPayFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(555, 545);
            this.Controls.Add(this.gpbDelayPay);
            this.Controls.Add(this.pnlData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DelayedPayFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "挂单";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDelayPay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellChsList)).EndInit();
            this.pnlData.ResumeLayout(false);
            this.pnlData.PerformLayout();
            this.gpbDelayPay.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvDelayPay;
        private System.Windows.Forms.Button btnGetPay;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridView dgvSellList;
        private System.Windows.Forms.DataGridView dgvSellChsList;
        private System.Windows.Forms.Label lblMdc;
        private System.Windows.Forms.Label lblMdcChs;
        private System.Windows.Forms.Panel pnlData;
        private System.Windows.Forms.GroupBox gpbDelayPay;
    }
}
