/*
 * Looks up a sale by its number, shows its detail lines with the quantities already returned, and
 * returns part of one line. Enter in the sale-number box loads the lines from
 * MdcRoomFCD.GetConsumptionDetail into the grid through FindSellFrm.FillRows. btnOk_Click expects
 * each grid row's Tag to hold its source DataRow, and reads ID, SellCount, Returned and
 * ConsumptionID from it. After MdcRoomFCD.ReturnMedicine reports the refund, the same sale is
 * reloaded, so the returned column and the returnable limit reflect the new return.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;
using CalmeVik.GBMMS.Windows.Find;

namespace CalmeVik.GBMMS.Windows.BaseCommon
{
    /// <summary>
    /// 药品退销窗体：输入销售单号（成药以 X 开头，中药以 Z 开头），选择明细行和退药数量，
    /// 写退药记录、退款并放回库存。中药的退药数量按每剂计，放回库存的是 数量 × 剂数。
    /// </summary>
    public partial class ReturnedMedicineFrm : Form
    {
        #region 初始化
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReturnedMedicineFrm()
        {
            InitializeComponent();
            // The grid's columns come from this call, not from the designer. The arguments
            // alternate between a name and its header text.
            FindSellFrm.AddColumns(dgvDetail, "Name", "名称", "SellCount", "数量", "Amount", "剂数", "OutPrice", "单价",
                "Discount", "折扣", "Sum", "金额", "Returned", "已退");
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// btnCancel is not set as the CancelButton, so Esc is handled here instead.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 回车显示销售单明细
        /// </summary>
        private void txtConsumptionID_KeyDown(object sender, KeyEventArgs e)
        {
            // Lines load only on Enter. Editing the number without pressing Enter leaves the
            // earlier sale's lines on screen.
            if (e.KeyCode == Keys.Enter)
            {
                ShowDetail(txtConsumptionID.Text.Trim());
            }
        }

        /// <summary>
        /// 显示销售单明细和已退数量；单号不存在时提示
        /// </summary>
        private void ShowDetail(string consumptionID)
        {
            try
            {
                DataTable detail = MdcRoomFCD.GetConsumptionDetail(consumptionID);
                FindSellFrm.FillRows(dgvDetail, detail);
                // An empty table means no such sale. The text is selected so that the next number
                // typed replaces it.
                if (detail.Rows.Count == 0)
                {
                    MessageBox.Show(string.Format("销售单号 {0} 不存在！", consumptionID), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtConsumptionID.SelectAll();
                    txtConsumptionID.Focus();
                    return;
                }
                // Focus moves to the quantity box so the cashier can type the amount to return
                // straight away.
                nebCount.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 确定退药：数量须大于 0 且不超过已售未退的数量
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected and only that line is returned.
            if (dgvDetail.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先输入销售单号并选择要退的药品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtConsumptionID.Focus();
                return;
            }
            DataRow line = (DataRow)dgvDetail.SelectedRows[0].Tag;
            // Example: 5 sold with 2 already returned leaves 3, so an entry of 3 is accepted and
            // 3.5 is rejected. For herbal medicine both counts are per dose.
            decimal left = Convert.ToDecimal(line["SellCount"]) - Convert.ToDecimal(line["Returned"]);
            if (nebCount.Value <= 0 || nebCount.Value > left)
            {
                MessageBox.Show(string.Format("退药数量必须大于 0 且不超过可退数量 {0}！", left), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                nebCount.Focus();
                return;
            }
            try
            {
                // The quantity is passed as float, and the refund is shown to two decimals.
                float refund = MdcRoomFCD.ReturnMedicine(Convert.ToInt32(line["ID"]), (float)nebCount.Value);
                MessageBox.Show(string.Format("退药成功，应退金额 {0:0.00} 元。", refund), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Clearing the quantity means a second click cannot repeat the same return
                // unnoticed.
                nebCount.Text = "";
                // Reloads by the line's own ConsumptionID rather than the text box, which may have
                // been edited since the lines were loaded.
                ShowDetail(line["ConsumptionID"].ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
