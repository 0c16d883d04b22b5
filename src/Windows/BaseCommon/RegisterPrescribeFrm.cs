/*
 * Collects the patient, doctor and hospital details for a sale and passes them, with the grid of
 * sold lines, to PrescriptionFCD.Register. The parameterless constructor leaves the sale number
 * editable and the grid empty. The three-argument constructor chains to it, fixes the sale number
 * and copies each row of the caller's grid. A successful save sets DialogResult to OK. Esc or
 * Cancel close the form without saving.
 */
using System;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;

namespace CalmeVik.GBMMS.Windows.BaseCommon
{
    /// <summary>
    /// 处方登记窗体：登记一笔销售的处方（患者、医生、医院及所售药品）
    /// </summary>
    public partial class RegisterPrescribeFrm : Form
    {
        #region 数据
        /// <summary>
        /// 处方类别（收银窗体传 "0"）
        /// </summary>
        private string kind;
        #endregion

        #region 构造函数
        /// <summary>
        /// 没有销售时打开：手工输入销售单号，没有药品行
        /// </summary>
        public RegisterPrescribeFrm()
        {
            InitializeComponent();
            // Preselects the first item, so cboSex.Text is never empty when passed to Register.
            cboSex.SelectedIndex = 0;
        }

        /// <summary>
        /// 登记当前销售的处方
        /// </summary>
        /// <param name="consumptionID">销售单号</param>
        /// <param name="kind">处方类别</param>
        /// <param name="data">销售列表（单元格 BarCode、Name、SellCount）</param>
        public RegisterPrescribeFrm(string consumptionID, string kind, DataGridView data)
            : this()
        {
            this.kind = kind;
            txtConsumptionID.Text = consumptionID;
            txtConsumptionID.ReadOnly = true;
            // Cells are read by column name, so the source grid must have columns named BarCode,
            // Name and SellCount, or the indexer throws.
            foreach (DataGridViewRow row in data.Rows)
            {
                dgvDetail.Rows.Add(row.Cells["BarCode"].Value, row.Cells["Name"].Value, row.Cells["SellCount"].Value);
            }
            // The sale number is read-only here, so typing starts at the patient name.
            this.ActiveControl = txtPatientName;
        }
        #endregion

        #region 控件事件
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Esc is caught at command-key level, so it closes the form even while a text box has
            // focus. Returning true stops further handling of the key.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 登记：患者姓名不能为空，保存处方及明细后关闭
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the patient name is required. Doctor and hospital may be blank and the age may
            // stay at 0.
            if (txtPatientName.Text.Trim() == "")
            {
                MessageBox.Show("请输入患者姓名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPatientName.Focus();
                return;
            }
            try
            {
                // nudAge keeps the default zero decimal places, so the cast gives a whole age from
                // 0 to 150.
                PrescriptionFCD.Register(txtConsumptionID.Text.Trim(), txtPatientName.Text.Trim(), cboSex.Text, (int)nudAge.Value,
                    txtDoctor.Text.Trim(), txtHospital.Text.Trim(), dgvDetail);
                // On a modal form this closes the dialog. On an exception the form stays open so
                // the user can retry.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
