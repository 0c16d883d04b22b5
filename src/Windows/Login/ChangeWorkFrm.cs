/*
 * A shift-handover dialog that shows the logged-in cashier, the two payment totals passed in, and
 * their sum. Its buttons return OK or Cancel to the caller, which carries out the handover.
 */
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;

namespace CalmeVik.GBMMS.Windows.Login
{
    /// <summary>
    /// 交班窗体：显示当前收银员当天的成药、中药收款及合计，确定后交班
    /// </summary>
    public partial class ChangeWorkFrm : Form
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mdcUserPay">成药收款</param>
        /// <param name="mdcChsUserPay">中药收款</param>
        public ChangeWorkFrm(float mdcUserPay, float mdcChsUserPay)
        {
            InitializeComponent();
            lblUserName.Text = "收银员：" + UserLogin.UserName;
            lblMdcPay.Text = "成药收款：" + mdcUserPay.ToString("0.00");
            lblMdcChsPay.Text = "中药收款：" + mdcChsUserPay.ToString("0.00");
            // The sum is added in float and then shown to two decimals; for example, 12.5 and
            // 3.256 display as 15.76.
            lblSum.Text = "合计收款：" + (mdcUserPay + mdcChsUserPay).ToString("0.00");
        }

        /// <summary>
        /// Closing with Esc makes ShowDialog return Cancel, the same result as the cancel button.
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
    }
}
