/*
 * A write-off form built on the stock search form: the user finds and selects one stock row,
 * enters a quantity and a reason, and on OK the quantity is checked against that row's stock
 * before the drug code, quantity and trimmed reason go to MdcRoomFCD.Scraps. After a successful
 * call the inputs are cleared and the same search runs again, so the grid shows the refreshed
 * stock.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;
using CalmeVik.GBMMS.Model;
using CalmeVik.GBMMS.Windows.Find;

namespace CalmeVik.GBMMS.Windows.BaseCommon
{
    /// <summary>
    /// 成药报损窗体：查找库存药品，输入数量和原因，写报损记录并减少库存
    /// </summary>
    public partial class ScrapsMdcFrm : FindSellFrm
    {
        #region 初始化
        /// <summary>
        /// 构造函数（成药）
        /// </summary>
        /// <param name="per">进价、售价的查看权限</param>
        public ScrapsMdcFrm(MdcRoomPermission per)
            : this(true, per)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isMdc">true 成药，false 中药</param>
        /// <param name="per">进价、售价的查看权限</param>
        protected ScrapsMdcFrm(bool isMdc, MdcRoomPermission per)
            : base(isMdc, per)
        {
            InitializeComponent();
            // The base constructor runs first and has already set a search title, so this line
            // replaces it with the write-off title.
            this.Text = isMdc ? "成药报损" : "中药报损";
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 确定：数量须大于 0 且不超过库存
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The grid allows a single full-row selection, so SelectedRows holds at most one row.
            if (dgvStock.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先查找并选择要报损的药品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtFind.Focus();
                return;
            }
            // The Tag is the DataRow that FillRows attached, so Count and Code come from the query
            // result, not from the displayed cells.
            DataRow item = (DataRow)dgvStock.SelectedRows[0].Tag;
            decimal stock = Convert.ToDecimal(item["Count"]);
            // With a stock of 5, an entry of 5 passes, while 0 or 5.01 is rejected.
            if (nebCount.Value <= 0 || nebCount.Value > stock)
            {
                MessageBox.Show(string.Format("报损数量必须大于 0 且不超过库存 {0}！", stock), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                nebCount.Focus();
                return;
            }
            try
            {
                // The decimal quantity is cast to float for the call, and isMdc picks which kind
                // of drug is written off.
                MdcRoomFCD.Scraps(isMdc, item["Code"].ToString(), (float)nebCount.Value, txtReason.Text.Trim());
                nebCount.Text = "";
                txtReason.Text = "";
                // This runs only if Scraps did not throw; after an exception the quantity and
                // reason stay in place for another try.
                FindStock();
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

    /// <summary>
    /// 中药报损窗体：与成药报损相同，只是查中药库存
    /// </summary>
    public class ScrapsMdcChsFrm : ScrapsMdcFrm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="per">进价、售价的查看权限</param>
        public ScrapsMdcChsFrm(MdcRoomPermission per)
            : base(false, per)
        {
        }
    }
}
