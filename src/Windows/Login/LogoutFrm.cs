/*
 * Cashier login dialog. OK needs a non-blank user name, checks the name and password with
 * UserLogin.Login, and sets DialogResult to OK on success. A failed login clears the password and
 * keeps the dialog open, and Escape sets DialogResult to Cancel.
 */
using System;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;

namespace CalmeVik.GBMMS.Windows.Login
{
    /// <summary>
    /// 收银员登录（交接班时标题为“接班登陆”）
    /// </summary>
    public partial class LogoutFrm : Form
    {
        public LogoutFrm()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A name that is empty or only spaces is refused before Login is called.
                if (txtUserName.Text.Trim() == "")
                {
                    MessageBox.Show("请输入用户名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtUserName.Focus();
                    return;
                }
                // The name is trimmed but the password is sent as typed, so spaces in it count.
                if (!UserLogin.Login(txtUserName.Text.Trim(), txtPassword.Text))
                {
                    MessageBox.Show("用户名或密码错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The password is cleared so the next try starts from an empty box; the user
                    // name is kept.
                    txtPassword.Text = "";
                    txtPassword.Focus();
                    return;
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // ProcessCmdKey runs before the form's CancelButton handling, so Escape ends the
                // dialog here.
                DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
