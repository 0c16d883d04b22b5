/*
 * A modal dialog that collects a discount percentage and its scope: the current row, or all items
 * of the list type it was opened for. The caller reads IsMdc, DiscountType and DiscountValue once
 * ShowDialog returns OK. Cancel, the Esc key and the window close button leave the properties at
 * their starting values.
 */
using System;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;

namespace CalmeVik.GBMMS.Windows.BaseCommon
{
    /// <summary>
    /// 销售打折窗体：选择打折范围（当前行 / 全部成药 / 全部中药）和折扣
    /// </summary>
    public partial class SellDiscountFrm : Form
    {
        #region 数据属性
        private bool isMdc;
        /// <summary>
        /// This stays 0 unless OK passes every check.
        /// </summary>
        private int discountType = 0;
        private int discountValue;

        /// <summary>
        /// 是否成药列表（调用方据此重新计算成药或中药列表）
        /// </summary>
        public bool IsMdc { get { return isMdc; } }

        /// <summary>
        /// 打折范围：0 当前行，1 全部成药，2 全部中药
        /// </summary>
        public int DiscountType { get { return discountType; } }

        /// <summary>
        /// 折扣（百分比）
        /// </summary>
        public int DiscountValue { get { return discountValue; } }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isMdc">是否成药列表</param>
        /// <param name="discount">当前行的折扣，0 表示没有（按 100 显示）</param>
        public SellDiscountFrm(bool isMdc, int discount)
        {
            InitializeComponent();
            this.isMdc = isMdc;
            // A current discount of 0 means none and is shown as 100, which is full price; for
            // example, 85 stays 85.
            this.discountValue = discount == 0 ? 100 : discount;
            rdoAll.Text = isMdc ? "全部成药" : "全部中药";
            nebDiscount.Text = discountValue.ToString();
        }

        #region 控件事件
        /// <summary>
        /// Esc closes without setting OK, while Enter triggers btnOk because it is the
        /// AcceptButton.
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
        /// 确定：折扣须在 1 到 100 之间，且不低于系统设定的最低折扣
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            decimal value = nebDiscount.Value;
            // For example, 0 and 101 are both rejected here before the system minimum is read.
            if (value < 1 || value > 100)
            {
                MessageBox.Show("折扣必须在 1 到 100 之间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                nebDiscount.Focus();
                return;
            }
            try
            {
                // The minimum is fetched on every OK; if reading it throws, the error is shown and
                // the dialog stays open.
                float minDiscount = SysDispositionFCD.MinDiscount;
                // With a minimum of 80, a value of 75 is refused, while 80 is accepted.
                if ((float)value < minDiscount)
                {
                    MessageBox.Show("折扣不能低于最低折扣 " + minDiscount + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    nebDiscount.Focus();
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // For example, a Chinese-medicine list with the all-items option checked gives 2, and
            // the current-row option gives 0 for either kind.
            discountType = rdoAll.Checked ? (isMdc ? 1 : 2) : 0;
            // The cast drops any fractional part, so a value of 85.5 is stored as 85.
            discountValue = (int)value;
            // Setting DialogResult closes the modal dialog and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
