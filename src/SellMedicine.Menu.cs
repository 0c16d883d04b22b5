/*
 * Handles the cashier form's menu, hotkey, context-menu and input-validation events for two
 * parallel sales grids: dgvSellList on the tabMdcPage tab and dgvSellChsList on the tabMdcChsPage
 * tab. Most handlers first check which tab is selected. They then edit the selected row of that
 * tab's grid and call ReCompute or ReChsCompute so the on-screen totals follow the edited cells.
 * Actions such as shift change, printing, holding and recalling orders and opening the cash box
 * use form state set elsewhere: the permission objects, POSConfig settings, posPrinter and the
 * prepared ticket data. Nearly every handler catches exceptions and shows the message in a box, so
 * a failure leaves the form open with whatever changes were made before the failing step.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CalmeVik.GBMMS.Common;
using CalmeVik.GBMMS.Facade;
using CalmeVik.GBMMS.Facade.SqlHelper;
using CalmeVik.GBMMS.Model;
using CalmeVik.GBMMS.Windows.BaseCommon;
using CalmeVik.GBMMS.Windows.Find;
using CalmeVik.GBMMS.Windows.Login;
using CalmeVik.GBMMS.Windows.POS.PrintBase;
using CalmeVik.GBMMS.Windows.POS.Print;
using CalmeVik.CSharp.Ctrl;
using System.Collections.Generic;

namespace CalmeVik.GBMMS.Windows.POS
{
    /// <summary>
    /// 收银窗体类。
    /// </summary>
    public partial class SellMedicine : Form
    {
        #region 私有方法
        /// <summary>
        /// 菜单“交班”单击事件处理。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        public void tmnuUserLogout_Click(object sender, EventArgs e)
        {
            // Shift change runs three dialogs in order: a confirmation, ChangeWorkFrm with the two
            // payment summaries mdcUserPay and mdcChsUserPay, then a login dialog for the incoming
            // user. Each step runs only if the one before it returned OK, so cancelling the first
            // two leaves the current user logged in and the form untouched.
            try
            {
                if (MessageBox.Show("确定现在交接班吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
                ChangeWorkFrm changeFrm = new ChangeWorkFrm(mdcUserPay, mdcChsUserPay);
                if (changeFrm.ShowDialog() == DialogResult.OK)
                {
                    LogoutFrm frm = new LogoutFrm();
                    frm.Text = "接班登陆";
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // After a successful hand-over the form is re-initialised first, then
                        // afterLogoutEvent subscribers are notified, and RunPaySum runs last, so
                        // the subscribers and the totals run against the re-initialised form.
                        SellMedicineInit();
                        // The null check skips raising the event when no handler is attached,
                        // since invoking a null delegate would throw.
                        if (afterLogoutEvent != null)
                        {
                            afterLogoutEvent();
                        }
                        RunPaySum();
                    }
                    else
                    {
                        // If the incoming user cancels the login, no user is logged in, so the
                        // tray icon is hidden and the whole application exits rather than leaving
                        // the cashier form usable.
                        SplashFrm.notifyIcon.Visible = false;
                        Application.Exit();
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 药品信息控件失去焦点事件处理。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void txtChsCode_Leave(object sender, EventArgs e)
        {
            // Leaving the code box sets its height back to 20 and clears any partly typed code, so
            // the next entry starts from an empty box.
            txtChsCode.Height = 20;
            txtChsCode.Text = "";
        }
        /// <summary>
        /// 药品信息控件失去焦点事件处理。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void cboChsCode_Leave(object sender, EventArgs e)
        {
            // Same reset as txtChsCode_Leave, applied to the combo-box form of the code entry.
            cboChsCode.Height = 20;
            cboChsCode.Text = "";
        }

        /// <summary>
        /// 菜单“帮助”单击事件处理。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void mnuHelp_Click(object sender, EventArgs e)
        {
            // Opens the Work/Sell.htm page inside the help file named by the helpGBMMS provider's
            // HelpNamespace, with this form as the parent.
            Help.ShowHelp(this, helpGBMMS.HelpNamespace, "Work/Sell.htm");
        }

        /// <summary>
        /// 处理组合热键。
        /// </summary>
        /// <param name="msg">Message类型。</param>
        /// <param name="keyData">Keys类型。</param>
        /// <returns>是否处理KeyDown消息。</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Intercepts hotkeys before the focused control sees them. Returning true consumes the
            // key. Unmatched keys, and any exception thrown inside a case, are passed to the base
            // implementation so normal key handling still happens.
            try
            {
                switch (keyData)
                {
                    case Keys.Snapshot:
                        {
                            // The print handler is called with null sender and args; it reads only
                            // form state, never its parameters.
                            mnuPrintToolStripMenuItem_Click(null, null);//打印快捷键
                            return true;
                        }
                    case Keys.Escape:
                        {
                            // Escape closes the form, which raises SellMedicine_FormClosing and
                            // its prompt about unpaid items.
                            Close();//退出快捷键
                            return true;
                        }
                    case Keys.Tab:
                        {
                            // Tab switches between the two sales tabs only when more than one tab
                            // exists; with a single tab it keeps its usual focus-moving behaviour
                            // through the base call.
                            if (tabSellMdc.TabCount <= 1)
                            {
                                return base.ProcessCmdKey(ref msg, keyData);
                            }
                            else
                            {
                                if (tabSellMdc.SelectedTab == this.tabMdcPage)
                                {
                                    tabSellMdc.SelectedTab = this.tabMdcChsPage;
                                }
                                else
                                {
                                    tabSellMdc.SelectedTab = this.tabMdcPage;
                                }
                                return true;
                            }
                        }
                    case Keys.PageUp:
                        {
                            // PageUp and PageDown call the member-payment and checkout handlers
                            // directly, the same way their menu items would.
                            mnuMemberPay_Click(null, null);//会员支付快捷键
                            return true;
                        }
                    case Keys.PageDown:
                        {
                            mnuPay_Click(null, null);//结帐快捷键
                            return true;
                        }
                    case Keys.End:
                        {
                            mnuOpenCashBoxToolStripMenuItem_Click(null, null);//开钱箱快捷键
                            return true;
                        }
                    case Keys.Home:
                        {
                            // Home picks the price box by comparing the selected tab's Name with
                            // the literal "tabMdcPage". The box is enabled only if the matching
                            // permission object's EditPrice is set, and then receives focus, so
                            // with EditPrice off the focus call has no visible effect.
                            if (this.tabSellMdc.SelectedTab.Name == "tabMdcPage")
                            {
                                this.nebPrice.Enabled = mdcSellPermission.EditPrice;
                                this.nebPrice.Focus();//西药改价快捷键
                            }
                            else
                            {
                                this.nebChsOutPrice.Enabled = mdcChsSellPermission.EditPrice;
                                this.nebChsOutPrice.Focus();//中药改价快捷键
                            }
                            return true;
                        }
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// 菜单“CashBox”单击事件处理。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void mnuOpenCashBoxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Cash box type and port both come from POSConfig; any driver or port error is
                // shown in a message box rather than propagated.
                posPrinter.OpenCashBox(POSConfig.CashBoxType, POSConfig.CashBoxPort);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 菜单“StockDisposition”单击事件处理。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        public void posDispositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // PosDisposition receives the selected tab's Name. SoundState runs only after the
                // modal dialog has closed.
                PosDisposition frm = new PosDisposition(tabSellMdc.SelectedTab.Name);
                frm.ShowDialog();
                SoundState();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 菜单“Print”单击事件处理。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void mnuPrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds a Ticket with header, footer, address, phone and paper settings from
                // POSConfig and the logged-in user's ID. The medicine data is then filled from one
                // of three cases: both grids have rows, only the western tab is active, or the
                // Chinese tab is active.
                Ticket ticket = new Ticket();
                ticket.PaperSize = POSConfig.PaperSize;
                ticket.Address = POSConfig.User_Address;
                ticket.Telephone = POSConfig.User_Telephone;
                ticket.Head = POSConfig.User_PosHead;
                ticket.Root1 = POSConfig.User_PosRoot1;
                ticket.Root2 = POSConfig.User_PosRoot2;
                ticket.Root3 = POSConfig.User_PosRoot3;
                ticket.PosEndBlank = POSConfig.PosEndBlank;
                ticket.PaperSize = POSConfig.PaperSize;
                ticket.LoginID = UserLogin.UserID.ToString();
                ticket.PaperSize = POSConfig.PaperSize;
                #region 中药药方打印
                float chsSum;
                // When both grids hold rows, the ticket data prepared elsewhere in ticketMdcData
                // and ticketMdcChsData is printed together. The paid amount is the sum of both Sum
                // strings. For example, 12.50 and 7.25 give 19.75, printed as both RealPay and
                // Pay, with change fixed at "0".
                if ((dgvSellList.Rows.Count > 0) & (dgvSellChsList.Rows.Count > 0))
                {
                    ticket.MdcData = ticketMdcData;
                    ticket.MdcChsData = ticketMdcChsData;
                    ticket.MdcData.Style = POSConfig.TicketStyle;
                    ticket.MDCType = MdcType.All; //中西药一起结帐
                    // float.Parse throws a FormatException if either Sum is not numeric text,
                    // which the catch at the end of the method reports.
                    chsSum = float.Parse(ticket.MdcChsData.Sum) + float.Parse(ticket.MdcData.Sum);
                    ticket.RealPay = chsSum.ToString("0.00");
                    ticket.Givesmall = "0";
                    ticket.Pay = chsSum.ToString("0.00");
                    ticket.PayWay = cboPayWay.Text;
                    // Member points are added to the ticket only when the payment method text
                    // equals MEMBERCARD.
                    if (cboPayWay.Text == MEMBERCARD)
                    {
                        ticket.Fraction = ticket.Fraction = nebCurFraction.Text;
                        ticket.SumFraction = nebAllFraction.Text;
                    }
                    posPrinter.Print(ticket);
                }
                else if (tabSellMdc.SelectedTab.Name == this.tabMdcPage.Name)//西药结帐
                {
                    // With an empty western grid there is nothing to print, so the method returns
                    // without calling the printer.
                    if (dgvSellList.Rows.Count < 1)
                    {
                        return;
                    }
                    // Unlike the combined case, a new TicketData is built here from this tab's
                    // grid, consumption ID label and on-screen total.
                    ticket.MdcData = new TicketData();
                    ticket.MdcData.Style = POSConfig.TicketStyle;
                    ticket.MDCType = MdcType.Mdc;
                    ticket.MdcData.ConsumptionID = lblConsumptionID.Text;
                    // The grid control itself is handed to the ticket, so the printed lines come
                    // from the rows as they stand when printing runs.
                    ticket.MdcData.Data = dgvSellList;
                    ticket.MdcData.Sum = nebAllSum.Text;
                    ticket.RealPay = nebAllSum.Text;
                    ticket.Givesmall = "0";
                    ticket.Pay = nebAllSum.Text;
                    ticket.PayWay = cboPayWay.Text;
                    if (cboPayWay.Text == MEMBERCARD)
                    {
                        ticket.Fraction = ticket.MdcData.Fraction = nebCurFraction.Text;
                        ticket.SumFraction = nebAllFraction.Text;
                    }
                    posPrinter.Print(ticket);
                }
                else//中药结帐
                {
                    // Same empty-grid guard for the Chinese tab; the Chinese consumption ID, grid,
                    // total and payment combo are used instead.
                    if (dgvSellChsList.Rows.Count < 1)
                    {
                        return;
                    }
                    ticket.MdcChsData = new TicketData();
                    ticket.MDCType = MdcType.Chs;
                    ticket.MdcChsData.ConsumptionID = lblChsConsumptionID.Text;
                    ticket.MdcChsData.Data = dgvSellChsList;
                    ticket.MdcChsData.Sum = nebChsAllSum.Text;
                    ticket.RealPay = nebChsAllSum.Text;
                    ticket.Givesmall = "0";
                    ticket.Pay = nebChsAllSum.Text;
                    ticket.PayWay = cboChsPayWay.Text;
                    if (cboPayWay.Text == MEMBERCARD)
                    {
                        ticket.Fraction = ticket.MdcChsData.Fraction = nebCurFraction.Text;
                        ticket.SumFraction = nebAllFraction.Text;
                    }
                    posPrinter.Print(ticket);
                }
                #endregion
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 西药“数量”控件验证事件。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void nebSellCount_Validating(object sender, CancelEventArgs e)
        {
            // Applies the typed quantity to the selected western row. Negative quantities set an
            // error marker and cancel validation, which keeps focus in the box. A short-stock
            // warning is shown when needed, and the totals are recomputed afterwards.
            try
            {
                error.Clear();
                if (dgvSellList.SelectedRows.Count > 0)
                {
                    DataGridViewRow row = dgvSellList.SelectedRows[0];
                    // Int32.Parse throws on empty or non-numeric text. The catch shows the message
                    // but leaves e.Cancel unset, so focus can still leave the box.
                    int count = Int32.Parse(nebSellCount.Text);
                    if (count < 0)
                    {
                        error.SetError(nebSellCount, "不能录入负数！");
                        e.Cancel = true;
                        return;
                    }
                    // The quantity is written before the stock check, so a quantity above stock
                    // stays in the row after the warning is dismissed.
                    row.Cells["SellCount"].Value = count;
                    //库存判断处理信息
                    int stockCount = Convert.ToInt32(row.Cells["Count"].Value);
                    // Example: stock 5 with quantity 8 shows the UNNEED warning, while stock 10
                    // with quantity 8 copies 10 into nebCount.
                    if (stockCount < count)
                    {
                        MessageBox.Show(UNNEED, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        nebCount.Text = stockCount.ToString();
                    }
                    ReCompute();
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 中药“数量”控件验证事件。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void txtSellCount_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Chinese rows carry both a count and a dosage taken from nudAmount. Both are
                // written to the row, and stock is checked against their product.
                if (dgvSellChsList.SelectedRows.Count > 0)
                {
                    error.Clear();
                    DataGridViewRow row = dgvSellChsList.SelectedRows[0];
                    int count = Int32.Parse(txtSellCount.Text);
                    if (count < 0)
                    {
                        error.SetError(txtSellCount, "不能录入负数！");
                        e.Cancel = true;
                        return;
                    }
                    int dosage = Convert.ToInt32(nudAmount.Value);
                    row.Cells["SellCount"].Value = count;
                    row.Cells["Amount"].Value = dosage;
                    int stockCount = Convert.ToInt32(row.Cells["Count"].Value);

                    // Example: count 3 with dosage 7 needs 21 units, so a stock of 20 shows the
                    // warning. The values stay in the row either way, and ReChsCompute still runs.
                    if (stockCount < (count * dosage))
                    {
                        MessageBox.Show(UNNEED, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    ReChsCompute();
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 中药控件按键事件处理。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void cboChsCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Apostrophes and Enter are marked handled so they never reach the code box. Every
            // other key is passed on through the form's OnKeyPress.
            if (e.KeyChar == '\'' || e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                return;
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// 中药控件按键事件处理。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void txtChsCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'' || e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                return;
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// 表单“sell”处理鼠标事件。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void dgvSellList_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click over the western grid prepares the shared context menu. Delete and its
            // separator are shown, the hold/recall item is relabelled and enabled, and Delete is
            // enabled only when this grid has rows.
            if (e.Button == MouseButtons.Right)
            {
                mnu_Delete.Visible = true;
                tsmSplit.Visible = true;
                #region 挂单 取单
                // With both grids empty, the item becomes the recall command and is enabled only
                // if DelayedPayFrm.DelayPayList holds at least one held order. Otherwise it
                // becomes the hold command and is always enabled.
                if (dgvSellChsList.RowCount == 0 & dgvSellList.RowCount == 0)
                {
                    mnu_DekayPay.Text = "取单";
                    if (DelayedPayFrm.DelayPayList.Count > 0)
                    {
                        mnu_DekayPay.Enabled = true;
                    }
                    else
                    {
                        mnu_DekayPay.Enabled = false;
                    }
                }
                else
                {
                    mnu_DekayPay.Text = "挂单";
                    mnu_DekayPay.Enabled = true;
                }
                #endregion
                #region 删除
                if (dgvSellList.RowCount > 0)
                {
                    this.mnu_Delete.Enabled = true;
                }
                else
                {
                    this.mnu_Delete.Enabled = false;
                }
                #endregion
                // The menu opens at the cursor, converted from screen to form client coordinates.
                this.cmsSellMdc.Show(this, this.PointToClient(Control.MousePosition));
            }
        }

        /// <summary>
        /// 表格“sellChs”鼠标事件处理。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void dgvSellChsList_MouseDown(object sender, MouseEventArgs e)
        {
            // Same menu preparation as the western grid, except that Delete is enabled by the
            // Chinese grid's row count.
            if (e.Button == MouseButtons.Right)
            {
                mnu_Delete.Visible = true;
                tsmSplit.Visible = true;
                #region 挂单 取单
                if (dgvSellChsList.RowCount == 0 & dgvSellList.RowCount == 0)
                {
                    mnu_DekayPay.Text = "取单";
                    if (DelayedPayFrm.DelayPayList.Count > 0)
                    {
                        mnu_DekayPay.Enabled = true;
                    }
                    else
                    {
                        mnu_DekayPay.Enabled = false;
                    }
                }
                else
                {
                    mnu_DekayPay.Text = "挂单";
                    mnu_DekayPay.Enabled = true;
                }
                #endregion
                #region 删除
                if (dgvSellChsList.RowCount > 0)
                {
                    this.mnu_Delete.Enabled = true;
                }
                else
                {
                    this.mnu_Delete.Enabled = false;
                }
                #endregion
                this.cmsSellMdc.Show(this, this.PointToClient(Control.MousePosition));
            }
        }

        /// <summary>
        /// 菜单“Password”单击事件处理。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void mnuPassword_Click(object sender, EventArgs e)
        {
            try
            {
                // The password dialog is opened for the logged-in user's ID from UserLogin.
                EditPasswordFrm frm = new EditPasswordFrm(UserLogin.UserID);
                frm.ShowDialog();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 菜单“Find”单击事件处理。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void mnuFind_Click(object sender, EventArgs e)
        {
            try
            {
                // Find opens FindSellFrm for the current tab only when that tab's permission has
                // Find set; otherwise nothing happens and no message is shown. The first argument
                // is true for the western tab and false for the Chinese tab.
                if (tabSellMdc.SelectedTab.Name == this.tabMdcPage.Name)
                {
                    if (mdcSellPermission.Find == true)
                    {
                        FindSellFrm frm = new FindSellFrm(true, new MdcRoomPermission(true));
                        frm.ShowDialog();
                    }
                }
                else
                {
                    if (mdcChsSellPermission.Find == true)
                    {
                        FindSellFrm frm = new FindSellFrm(false, new MdcRoomPermission(true));
                        frm.ShowDialog();
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 菜单“Find”单击事件处理。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void mnu_Find_Click(object sender, EventArgs e)
        {
            try
            {
                // The context-menu Find delegates to the main menu handler, which has its own
                // catch.
                mnuFind_Click(sender, e);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 菜单“Delete”单击事件处理。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void mnu_Delete_Click(object sender, EventArgs e)
        {
            // Removes the first selected row from the grid on the current tab; SelectedRows[0]
            // throws if no row is selected.
            if (tabSellMdc.SelectedTab.Name == this.tabMdcPage.Name)
            {
                dgvSellList.Rows.Remove(dgvSellList.SelectedRows[0]);
            }
            else
            {
                dgvSellChsList.Rows.Remove(dgvSellChsList.SelectedRows[0]);
            }
        }

        /// <summary>
        /// 西药“单价”控件失去焦点验证事件处理。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void nebPrice_Validating(object sender, CancelEventArgs e)
        {
            // Writes the typed price into the selected western row's OutPrice cell and recomputes.
            // A negative price sets an error marker and cancels validation so focus stays in the
            // box.
            error.Clear();
            if (dgvSellList.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dgvSellList.SelectedRows[0];
                float price = float.Parse(nebPrice.Text);
                if (price < 0)
                {
                    error.SetError(nebPrice, "不能录入负数！");
                    e.Cancel = true;
                    return;
                }
                row.Cells["OutPrice"].Value = price;
                ReCompute();
            }
        }

        /// <summary>
        /// 中药单价验证事件、价格验证事件
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void nebChsOutPrice_Validating(object sender, CancelEventArgs e)
        {
            // For Chinese rows the same price is written to both Price and OutPrice before
            // ReChsCompute runs.
            if (dgvSellChsList.SelectedRows.Count > 0)
            {
                error.Clear();
                DataGridViewRow row = dgvSellChsList.SelectedRows[0];
                float chsOutPrice = float.Parse(nebChsOutPrice.Text);
                if (chsOutPrice < 0)
                {
                    error.SetError(nebChsOutPrice, "不能录入负数！");
                    e.Cancel = true;
                    return;
                }
                row.Cells["Price"].Value = chsOutPrice;
                row.Cells["OutPrice"].Value = chsOutPrice;
                ReChsCompute();
            }
        }

        /// <summary>
        /// 窗体“SellMedicine”关闭事件处理。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void SellMedicine_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // At most one prompt is shown. Unpaid western items are checked first, and the
                // Chinese grid is checked only when the western grid is empty. Choosing Cancel
                // stops the close and switches to the tab holding the unpaid items.
                if (dgvSellList.RowCount > 0)
                {
                    if (MessageBox.Show("还有未结帐的药品，确定退出吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        tabSellMdc.SelectedTab = this.tabMdcPage;
                    }
                }
                else if (dgvSellChsList.RowCount > 0)
                {
                    if (MessageBox.Show("还有未结帐的中药，确定退出吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        tabSellMdc.SelectedTab = this.tabMdcChsPage;
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 西药“单价”按键事件处理。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void nebPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies the price at once, with the same steps as nebPrice_Validating. A
            // negative value only sets the error marker here, since a key event has no validation
            // to cancel.
            if (e.KeyData == Keys.Enter)
            {
                try
                {
                    error.Clear();
                    if (dgvSellList.SelectedRows.Count > 0)
                    {
                        DataGridViewRow row = dgvSellList.SelectedRows[0];
                        float price = float.Parse(nebPrice.Text);
                        if (price < 0)
                        {
                            error.SetError(nebPrice, "不能录入负数！");
                            return;
                        }
                        row.Cells["OutPrice"].Value = price;
                        ReCompute();
                    }
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 单价按键事件
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void nebChsOutPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies the Chinese price at once, writing Price and OutPrice and recomputing.
            // A negative value only sets the error marker.
            try
            {
                if (e.KeyData == Keys.Enter)
                {
                    if (dgvSellChsList.SelectedRows.Count > 0)
                    {
                        error.Clear();
                        DataGridViewRow row = dgvSellChsList.SelectedRows[0];
                        float chsOutPrice = float.Parse(nebChsOutPrice.Text);
                        if (chsOutPrice < 0)
                        {
                            error.SetError(nebChsOutPrice, "不能录入负数！");
                            return;
                        }
                        row.Cells["Price"].Value = chsOutPrice;
                        row.Cells["OutPrice"].Value = chsOutPrice;
                        ReChsCompute();
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 窗体“SellMedicine”可视化事件处理。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void SellMedicine_Shown(object sender, EventArgs e)
        {
            try
            {
                // Totals are refreshed first. A null SelectedTab means no sales tab is available,
                // which is reported as missing permission before the application exits.
                RunPaySum();
                if (tabSellMdc.SelectedTab == null)
                {
                    MessageBox.Show("未分配权限！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return;
                }
                // Initial focus goes to ctrlFouc on the western tab and to txtChsCode on the
                // Chinese tab.
                if (tabSellMdc.SelectedTab.Name == this.tabMdcPage.Name)
                {
                    ctrlFouc.Focus();
                }
                else
                {
                    this.txtChsCode.Focus();
                }
                // The serial port for the pole display is given POSConfig.PoleDisplayerPort and
                // initialised only when POSConfig.PoleDisplayer is false.
                if (!POSConfig.PoleDisplayer)
                {
                    SerialPortOutput.PortName = POSConfig.PoleDisplayerPort;
                    SerialPortOutput.Init();
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 菜单“修改积分”单击事件处理。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void mnuEditFraction_Click(object sender, EventArgs e)
        {
            // Both branches focus the same nebCurFraction box. Only the permission object whose
            // EditFraction decides whether the box is enabled differs by tab.
            if (tabSellMdc.SelectedTab.Name == this.tabMdcPage.Name)
            {
                this.nebCurFraction.Enabled = mdcSellPermission.EditFraction;
                this.nebCurFraction.Focus();
            }
            else
            {
                this.nebCurFraction.Enabled = mdcChsSellPermission.EditFraction;
                this.nebCurFraction.Focus();
            }
        }

        /// <summary>
        /// 重算累计积分
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void nebCurFraction_TextChanged(object sender, EventArgs e)
        {
            // Accumulated points in nebAllFraction are the stored points plus this sale's points.
            // For example, 120 and 15 give 135. The sum is recalculated on every text change of
            // nebCurFraction.
            nebAllFraction.Text = Convert.ToString(nebFraction.Value + nebCurFraction.Value);
        }

        /// <summary>
        /// 菜单“PushButtonCalc”单击事件处理。
        /// </summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void mnu_Calc_Click(object sender, EventArgs e)
        {
            try
            {
                // Every running calculator process is killed before a new one starts, so at most
                // one calculator is left open. A failure to kill or start is shown in a message
                // box.
                System.Diagnostics.Process[] calcProcesses = System.Diagnostics.Process.GetProcessesByName("calc"); //查看计算器进程是否已经打开
                foreach (System.Diagnostics.Process process in calcProcesses)
                {
                    process.Kill();
                }
                System.Diagnostics.Process.Start("calc.exe");//打开计算器
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void chkIsPrescribe_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // The Chinese totals are recomputed whenever the prescription checkbox changes
                // state.
                ReChsCompute();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuPrescribe_Click(object sender, EventArgs e)
        {
            try
            {
                // On the Chinese tab, setting Checked raises chkIsPrescribe_CheckStateChanged and
                // recomputes, but only if the box was not already checked. On the western tab the
                // menu item does nothing.
                if (tabSellMdc.SelectedTab.Name != this.tabMdcPage.Name)
                {
                    chkIsPrescribe.Checked = true;
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuScrapsMdc_Click(object sender, EventArgs e)
        {
            try
            {
                // Both scrap dialogs receive a permission with ViewInPrice off and ViewOutPrice
                // on. The selected tab decides whether the western or Chinese dialog opens.
                MdcRoomPermission per = new MdcRoomPermission();
                per.ViewInPrice = false;
                per.ViewOutPrice = true;
                if (tabSellMdc.SelectedTab.Name == this.tabMdcPage.Name)
                {
                    ScrapsMdcFrm frm = new ScrapsMdcFrm(per);
                    frm.ShowDialog();
                }
                else
                {
                    ScrapsMdcChsFrm frm = new ScrapsMdcChsFrm(per);
                    frm.ShowDialog();
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// One menu item both holds and recalls orders. When both grids are empty it recalls a held
        /// order. Otherwise it stores the current sale in DelayedPayFrm's held list and clears the
        /// form.
        /// </summary>
        private void mnuDekayPay_Click(object sender, EventArgs e)
        {
            try
            {
                DelayedPayFrm frm = new DelayedPayFrm(new DelayPay());
                if (dgvSellList.RowCount == 0 & dgvSellChsList.RowCount == 0)
                {
                    // With no held orders it returns. With exactly one, that order is taken
                    // directly via DelayPayOut(0) without showing the dialog. With several, the
                    // dialog picks one, and any result other than Yes aborts.
                    if (DelayedPayFrm.DelayPayList.Keys.Count == 0)
                    {
                        return;
                    }
                    else if (DelayedPayFrm.DelayPayList.Keys.Count == 1)
                    {
                        frm.DelayPayOut(0);
                    }
                    else
                    {
                        if (frm.ShowDialog() != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    // The held grids are copied back into the live grids, and the member fields
                    // are cleared. For a member order they are refilled from the card found by the
                    // stored identity, so a card that is no longer found leaves the sale without
                    // member details.
                    Tool.CopyDataGrid(frm.CurDelayPay.DataMdc, dgvSellList);
                    Tool.CopyDataGrid(frm.CurDelayPay.DataMdcChs, dgvSellChsList);
                    ClearMember();
                    if (frm.CurDelayPay.IsMember)
                    {
                        cboPayWay.Text = cboChsPayWay.Text = frm.CurDelayPay.PayWay;
                        DataTable tableCard = sellMedicineFCD.GetMemberCardByIdentity(frm.CurDelayPay.Identfy);
                        if (tableCard.Rows.Count > 0)
                        {
                            ShowMember(tableCard);
                        }
                    }
                    // The Chinese tab is selected if the held order has Chinese rows, and its
                    // prescription flag is restored. Otherwise the western tab is selected.
                    if (frm.CurDelayPay.DataMdcChs.RowCount > 0)
                    {
                        tabSellMdc.SelectedTab = tabMdcChsPage;
                        chkIsPrescribe.Checked = frm.CurDelayPay.IsPrescribe;
                    }
                    else
                    {
                        tabSellMdc.SelectedTab = tabMdcPage;
                    }
                    // Column order, stock counts and both totals are refreshed after the copy, so
                    // the recalled rows show current counts and recomputed sums.
                    ColumnSort();
                    ColumnChsSort();
                    RefreshMdcCount();
                    RefreshMdcChsCount();
                    ReChsCompute();
                    ReCompute();

                }
                else
                {
                    // Any text in txtIdentity marks the held order as a member sale. Name and
                    // identity are stored trimmed, and the identity is used later to look the card
                    // up again. Time holds only hours, minutes and seconds.
                    DelayPay delayPay = new DelayPay();
                    if (txtIdentity.Text.Length > 0)
                    {
                        delayPay.IsMember = true;
                    }
                    delayPay.Name = txtName.Text.Trim();
                    delayPay.Identfy = txtIdentity.Text.Trim();
                    delayPay.Time = DateTime.Now.ToString("HH:mm:ss");
                    delayPay.IsPrescribe = chkIsPrescribe.Checked;
                    delayPay.PayWay = cboPayWay.Text;
                    // Both grids are copied into the held order before the three clear calls empty
                    // the form; clearing first would store empty grids.
                    Tool.CopyDataGrid(dgvSellList, delayPay.DataMdc);
                    Tool.CopyDataGrid(dgvSellChsList, delayPay.DataMdcChs);
                    frm.DelayPayAdd(delayPay);
                    ClearChs();
                    Clear();
                    ClearMember();
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A right-click on the western panel uses the same context menu but hides Delete and its
        /// separator. The Delete enabled state is still set from the western grid's row count.
        /// </summary>
        private void plnMdc_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                mnu_Delete.Visible = false;
                tsmSplit.Visible = false;
                #region 挂单 取单
                if (dgvSellChsList.RowCount == 0 & dgvSellList.RowCount == 0)
                {
                    mnu_DekayPay.Text = "取单";
                    if (DelayedPayFrm.DelayPayList.Count > 0)
                    {
                        mnu_DekayPay.Enabled = true;
                    }
                    else
                    {
                        mnu_DekayPay.Enabled = false;
                    }
                }
                else
                {
                    mnu_DekayPay.Text = "挂单";
                    mnu_DekayPay.Enabled = true;
                }
                #endregion
                #region 删除
                if (dgvSellList.RowCount > 0)
                {
                    this.mnu_Delete.Enabled = true;
                }
                else
                {
                    this.mnu_Delete.Enabled = false;
                }
                #endregion
                this.cmsSellMdc.Show(this, this.PointToClient(Control.MousePosition));
            }
        }

        /// <summary>
        /// Same as the western panel handler, with Delete's enabled state taken from the Chinese
        /// grid's row count.
        /// </summary>
        private void plnMdcChs_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                mnu_Delete.Visible = false;
                tsmSplit.Visible = false;
                #region 挂单 取单
                if (dgvSellChsList.RowCount == 0 & dgvSellList.RowCount == 0)
                {
                    mnu_DekayPay.Text = "取单";
                    if (DelayedPayFrm.DelayPayList.Count > 0)
                    {
                        mnu_DekayPay.Enabled = true;
                    }
                    else
                    {
                        mnu_DekayPay.Enabled = false;
                    }
                }
                else
                {
                    mnu_DekayPay.Text = "挂单";
                    mnu_DekayPay.Enabled = true;
                }
                #endregion
                #region 删除
                if (dgvSellChsList.RowCount > 0)
                {
                    this.mnu_Delete.Enabled = true;
                }
                else
                {
                    this.mnu_Delete.Enabled = false;
                }
                #endregion
                this.cmsSellMdc.Show(this, this.PointToClient(Control.MousePosition));
            }
        }

        private void mnuRegisterPrescribe_Click(object sender, EventArgs e)
        {
            try
            {
                // The parameterless dialog is shown when the western grid is empty. With western
                // rows it receives the western consumption ID, "0" and the western grid, whether
                // or not the Chinese grid also has rows.
                RegisterPrescribeFrm frm = new RegisterPrescribeFrm();
                if (dgvSellList.RowCount > 0)//西药处方需要登记
                {
                    if (dgvSellChsList.RowCount > 0)//中药处方需要登记
                    {
                        frm = new RegisterPrescribeFrm(lblConsumptionID.Text, "0", dgvSellList);
                    }
                    else
                    {
                        frm = new RegisterPrescribeFrm(lblConsumptionID.Text, "0", dgvSellList);
                    }
                }
                frm.ShowDialog();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Records the seller chosen in cboSeller against a consumption ID. The selected item must
        /// be a Bind whose Code is integer text; a null selection or a non-numeric code throws, and
        /// with no catch here the exception reaches the caller.
        /// </summary>
        private void InsertGuideRecord(string consID)
        {
            Bind bind = cboSeller.SelectedItem as Bind;
            sellMedicineFCD.InsertGuideRecord(consID, int.Parse(bind.Code));
        }
        #endregion
    }
}
