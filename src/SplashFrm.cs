/*
 * Loads the POS configuration, runs the login dialog, then hides this form and opens the
 * SellMedicine sales window, with a tray icon whose tooltip names the current cashier. A
 * configuration failure only shows a warning, and startup goes on. A cancelled login, or any
 * exception after it, closes this form. When the sales window closes, it hides the tray icon and
 * closes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;
using CalmeVik.GBMMS.Windows.Login;

namespace CalmeVik.GBMMS.Windows.POS
{
    /// <summary>
    /// 启动窗口：读取配置、登录，然后打开销售窗口；销售窗口关闭时程序结束
    /// </summary>
    public partial class SplashFrm : Form
    {
        /// <summary>
        /// 托盘图标
        /// </summary>
        public static NotifyIcon notifyIcon;

        private SellMedicine sellMedicine;

        public SplashFrm()
        {
            InitializeComponent();
            // The icon is created inside components, so the designer's Dispose releases it along
            // with the form.
            notifyIcon = new NotifyIcon(components);
            notifyIcon.Icon = SystemIcons.Application;
        }

        private void SplashFrm_Shown(object sender, EventArgs e)
        {
            try
            {
                POSConfig.Load();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            try
            {
                if (new LogoutFrm().ShowDialog() != DialogResult.OK)
                {
                    Close();
                    return;
                }
                sellMedicine = new SellMedicine();
                // Each time the sales window raises afterLogoutEvent, the tooltip is rebuilt from
                // UserLogin.UserName, so it names whoever logged in next.
                sellMedicine.afterLogoutEvent += ShowUser;
                // The tray icon is hidden before this form closes, so it does not stay in the tray
                // after the sales window is gone.
                sellMedicine.FormClosed += delegate { notifyIcon.Visible = false; Close(); };
                ShowUser();
                notifyIcon.Visible = true;
                Hide();
                sellMedicine.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        /// <summary>
        /// 托盘提示显示当前收银员
        /// </summary>
        private void ShowUser()
        {
            // Called once at startup and again after every logout.
            notifyIcon.Text = "前台销售 - 收银员：" + UserLogin.UserName;
        }
    }
}
