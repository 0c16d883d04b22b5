/*
 * Dialog that changes one operator's password. The constructor keeps the operator number, and OK
 * first checks that both new-password entries match, then asks UserLogin.ChangePassword to check
 * the old password and store the new one. A false result keeps the dialog open on the old-password
 * box, and success sets DialogResult to OK. Escape closes the form through ProcessCmdKey.
 */
using System;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;

namespace CalmeVik.GBMMS.Windows.Login
{
    /// <summary>
    /// 修改密码窗体
    /// </summary>
    public partial class EditPasswordFrm : Form
    {
        /// <summary>
        /// 要修改密码的操作员编号
        /// </summary>
        private int userID;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userID">操作员编号</param>
        public EditPasswordFrm(int userID)
        {
            InitializeComponent();
            // Kept for btnOk_Click, which sends this number to ChangePassword.
            this.userID = userID;
        }

        #region 控件事件
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The form sets no CancelButton, so Escape is caught here; returning true keeps the
            // key from reaching the focused box.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 确定：两次新密码须一致，原密码须正确
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Exact text compare: two empty boxes count as matching and go on to ChangePassword.
            if (txtNewPassword.Text != txtRepeatPassword.Text)
            {
                MessageBox.Show("两次输入的新密码不一致！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtRepeatPassword.Focus();
                return;
            }
            try
            {
                // False is reported as a wrong old password; any exception goes to the catch below
                // and the dialog stays open.
                if (!UserLogin.ChangePassword(userID, txtOldPassword.Text, txtNewPassword.Text))
                {
                    MessageBox.Show("原密码错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtOldPassword.Focus();
                    return;
                }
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
