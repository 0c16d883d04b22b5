/*
 * Handles the input events of the sales form, which has two sale tabs. Each tab has its own order
 * grid (dgvSellList or dgvSellChsList), its own way of adding items (FindBarCode or FindChsMdcID)
 * and its own recompute call (ReCompute or ReChsCompute), which runs after each change. Items come
 * in from a scanner box, an ID box or a code-search combo. Selecting a grid row copies that row's
 * cells into the detail fields. The tabs share state: picking a pay way on one tab copies the text
 * to the other tab, and ctrlFouc records where Enter on the first tab's sell-count box sends
 * focus. Member lookups and member menu dialogs go through sellMedicineFCD and ShowMember, gated
 * by memberPermission. Most handlers catch exceptions and show them in a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;
using CalmeVik.GBMMS.Facade.POS;
using CalmeVik.GBMMS.Windows.POS.Properties; 

namespace CalmeVik.GBMMS.Windows.POS
{
    public partial class SellMedicine : Form
    {
        #region 成药销售

        /// <summary>
        /// 订单选中时切换
        /// </summary>
        private void dgvSellList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // With no selected row, the sell count, pay way and seller inputs are disabled so
                // no edit can target a missing row. The detail fields are not cleared here and
                // keep whatever they last showed.
                if (dgvSellList.SelectedRows.Count <= 0)
                {
                    nebSellCount.Enabled = false;
                    cboPayWay.Enabled = false;
                    cboSeller.Enabled = false;
                }
                else
                {
                    nebSellCount.Enabled = true;
                    cboPayWay.Enabled = true;
                    cboSeller.Enabled = true;
                    // Each cell is copied only when its Value is non-null. A null cell leaves that
                    // field holding the previous row's text, because nothing resets it beforehand.
                    // Count goes to nebCount, OutPrice to nebPrice and Unit to lblUnit.
                    if (dgvSellList.SelectedRows[0].Cells["Count"].Value != null)
                    {
                        nebCount.Text = dgvSellList.SelectedRows[0].Cells["Count"].Value.ToString();
                    }
                    if (dgvSellList.SelectedRows[0].Cells["SellCount"].Value != null)
                    {
                        nebSellCount.Text = dgvSellList.SelectedRows[0].Cells["SellCount"].Value.ToString();
                    }
                    if (dgvSellList.SelectedRows[0].Cells["ProductionFactory"].Value != null)
                    {
                        txtProductionFactory.Text = dgvSellList.SelectedRows[0].Cells["ProductionFactory"].Value.ToString();
                    }
                    if (dgvSellList.SelectedRows[0].Cells["LicenseTitle"].Value != null)
                    {
                        txtLicenseTitle.Text = dgvSellList.SelectedRows[0].Cells["LicenseTitle"].Value.ToString();
                    }
                    if (dgvSellList.SelectedRows[0].Cells["Unit"].Value != null)
                    {
                        lblUnit.Text = dgvSellList.SelectedRows[0].Cells["Unit"].Value.ToString();
                    }
                    if (dgvSellList.SelectedRows[0].Cells["Standards"].Value != null)
                    {
                        txtStandards.Text = dgvSellList.SelectedRows[0].Cells["Standards"].Value.ToString();
                    }
                    if (dgvSellList.SelectedRows[0].Cells["OutPrice"].Value != null)
                    {
                        nebPrice.Text = dgvSellList.SelectedRows[0].Cells["OutPrice"].Value.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 扫描条码 回车时
        /// </summary>
        private void txtBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Enter starts a lookup, so a scanner must end each code with Enter for the
                // item to be added.
                if (e.KeyCode == Keys.Enter)
                {
                    // When FindBarCode returns false, the box is emptied and the handler returns
                    // before ReCompute, ctrlFouc, the scan sound and the final clear. A failed
                    // scan therefore leaves the focus target unchanged.
                    if (!this.FindBarCode(this.txtBarCode.Text))
                    {
                        this.txtBarCode.Text = "";
                        return;
                    }
                    ReCompute();
                    // Records the bar-code box as the control that nebSellCount_KeyDown refocuses
                    // on Enter. cboChsCode_KeyDown points ctrlFouc at the search combo instead, so
                    // the return target follows whichever input last added an item.
                    ctrlFouc = txtBarCode;
                    ScanSound();
                    // Emptied only after a successful add, so the next scan starts from a blank
                    // box.
                    txtBarCode.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 在销售数量上敲回车
        /// </summary>
        private void nebSellCount_KeyDown(object sender, KeyEventArgs e)
        {
            // Runs on every key press, not only Enter, so any typing in the sell-count box clears
            // the error field's state.
            this.error.Clear();
            if (e.KeyCode == Keys.Enter)
            {
                // Returns focus to the input recorded in ctrlFouc. After a scan that is the
                // bar-code box; after an Enter pick in the search combo it is the combo.
                ctrlFouc.Focus();
            }
        }

        /// <summary>
        /// 在药品列表上按删除键
        /// </summary>
        private void dgvSellList_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Fires whenever rows leave the grid. The detail fields are blanked because no row
            // backs them any more. ReCompute is then called, so it runs against the grid after the
            // removal. lblUnit and nebSellCount are not touched here.
            nebCount.Text = "";
            txtProductionFactory.Text = "";
            txtLicenseTitle.Text = "";
            nebPrice.Text = "";
            txtStandards.Text = "";
            ReCompute();
        }

        /// <summary>
        /// 选择支付方式集合时
        /// </summary>
        private void cboPayWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the combo has no matching selection; in that case neither
            // Tag, the other tab's combo nor the totals change.
            if (this.cboPayWay.SelectedItem != null)
            {
                Bind payWay = this.cboPayWay.SelectedItem as Bind;

                // Stores the chosen Bind's Code in Tag, so the code travels with the combo apart
                // from its display text.
                this.cboPayWay.Tag = payWay.Code;
                // Copies the text to the second tab's pay-way combo. If that selects an item
                // there, cboChsPayWay_SelectedIndexChanged runs and writes the same text back,
                // which keeps both tabs on one pay way.
                cboChsPayWay.Text = cboPayWay.Text;
                ReCompute();
            }
        }

        /// <summary>
        /// 选择用ID号登录
        /// </summary>
        private void rdbID_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both check and uncheck. Checking enables and focuses the ID
            // box; unchecking clears it and disables it, so a stale ID is not left behind when
            // another lookup mode is chosen.
            if (rdbID.Checked)
            {
                txtID.Enabled = true;
                txtID.Focus();
            }
            else
            {
                txtID.Text = "";
                txtID.Enabled = false;
            }
        }

        /// <summary>
        /// 选择用身份证登录
        /// </summary>
        private void rdbIdentityCard_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the ID radio button: enable and focus on check, clear and disable on
            // uncheck.
            if (rdbIdentityCard.Checked)
            {
                txtIdentityCard.Enabled = true;
                txtIdentityCard.Focus();
            }
            else
            {
                txtIdentityCard.Enabled = false;
                txtIdentityCard.Text = "";
            }
        }

        /// <summary>
        /// 在身份证号上按下回车，查询该会员
        /// </summary>
        private void txtIdentityCard_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Up and Down move between lookup modes. From here Up selects ID and Down selects
                // phone; txtID_KeyDown does the reverse. Going Down therefore steps ID, identity
                // card, phone, and going Up steps back through the same sequence.
                if (e.KeyCode == Keys.Up)
                {
                    this.rdbID.Checked = true;
                }
                if (e.KeyCode == Keys.Down)
                {
                    this.rdoPhone.Checked = true;
                }
                if (e.KeyCode == Keys.Enter)
                {
                    // ClearMember runs before the query, so it happens whether or not a member is
                    // found.
                    ClearMember();
                    // The identity text is passed exactly as typed. No trim or empty check is made
                    // here, unlike txtID_KeyDown.
                    DataTable dtResult = sellMedicineFCD.GetMemberCardByIdentity(txtIdentityCard.Text);
                    // Only the row count decides the branch. ShowMember receives the whole table,
                    // and zero rows produces an information box instead.
                    if (dtResult.Rows.Count > 0)
                    {
                        ShowMember(dtResult);
                    }
                    else
                    {
                        MessageBox.Show("未找到该会员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 在卡号上按下回车，查询该会员
        /// </summary>
        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Down selects identity card and Up selects phone, the mirror of
                // txtIdentityCard_KeyDown.
                if (e.KeyCode == Keys.Down)
                {
                    this.rdbIdentityCard.Checked = true;
                }
                if (e.KeyCode == Keys.Up)
                {
                    this.rdoPhone.Checked = true;
                }
                if (e.KeyCode == Keys.Enter)
                {
                    ClearMember();
                    // An empty or whitespace-only ID returns right after ClearMember without
                    // querying, so Enter on a blank box only clears the member area.
                    if (txtID.Text.Trim() == "")
                    {
                        return;
                    }
                    // The untrimmed text is sent. Trim is used only for the emptiness test above.
                    DataTable dtResult = sellMedicineFCD.GetMemberCardByID(txtID.Text);
                    if (dtResult.Rows.Count > 0)
                    {
                        ShowMember(dtResult);
                    }
                    else
                    {
                        MessageBox.Show("未找到该会员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 饮片销售
        /// <summary>
        /// 选中检索结果时
        /// </summary>
        private void cboChsCode_Click(object sender, EventArgs e)
        {
            try
            {
                // A mouse click on the search list adds the selected Bind by passing its Code to
                // FindBarCode as the bar code.
                Bind code = this.cboChsCode.SelectedItem as Bind;
                if (code != null)
                {
                    // On success, focus moves to nebSellCount for the quantity. ctrlFouc is not
                    // set on this path, so Enter on the count returns to whatever it last pointed
                    // at.
                    if (this.FindBarCode(code.Code))
                    {
                        ReCompute();
                        EnterSound();
                        nebSellCount.Focus();
                    }
                    // Height 20 collapses the combo to one line; cboChsCode_KeyDown opens it to
                    // 115 when results exist. The reset and clearing run whether or not
                    // FindBarCode succeeded.
                    this.cboChsCode.Height = 20;
                    this.cboChsCode.Text = "";
                    // With SelectedItem cleared, the next Enter in cboChsCode_KeyDown takes the
                    // search branch rather than the add branch.
                    this.cboChsCode.SelectedItem = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboChsCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Bind item = this.cboChsCode.SelectedItem as Bind;
                if (item != null)
                {
                    // Moving the highlight previews the item's stock row before it is added. Only
                    // the first returned row is read, and an empty result leaves the fields
                    // unchanged.
                    DataTable dt = sellMedicineFCD.GetSellMdcRoom(item.Code);
                    if (dt.Rows.Count > 0)
                    {
                        this.txtProductionFactory.Text = dt.Rows[0]["ProductionFactory"].ToString();
                        this.txtStandards.Text = dt.Rows[0]["Standards"].ToString();
                        this.txtLicenseTitle.Text = dt.Rows[0]["LicenseTitle"].ToString();
                        this.nebCount.Text = dt.Rows[0]["Count"].ToString();
                        this.lblUnit.Text = dt.Rows[0]["Unit"].ToString();
                        this.nebPrice.Text = dt.Rows[0]["OutPrice"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 检索药房数据库
        /// </summary>
        private void cboChsCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // DoEvents processes pending window messages before SelectedItem and Text are read
                // for this key.
                Application.DoEvents();
                if (e.KeyCode == Keys.Enter)
                {
                    // Enter has two meanings. With a Bind selected, that item is added. With none,
                    // the typed text is searched and the list is filled with matches.
                    Bind code = this.cboChsCode.SelectedItem as Bind;
                    if (code != null)
                    {
                        if (this.FindBarCode(code.Code))
                        {
                            ReCompute();
                            EnterSound();
                            // Pointing ctrlFouc at this combo means Enter on nebSellCount brings
                            // the cashier back here for the next search.
                            ctrlFouc = cboChsCode;
                            nebSellCount.Focus();
                        }
                        this.cboChsCode.Height = 20;
                        // Unlike the click path, Items are cleared as well, so the list stays
                        // empty until the next search.
                        this.cboChsCode.Items.Clear();
                        this.cboChsCode.Text = "";
                    }
                    else
                    {
                        string str = this.cboChsCode.Text;
                        int len = str.Length;
                        if (len > 0)
                        {
                            if (cboChsCode.SelectedItem != null)
                            {
                                Bind selected = cboChsCode.SelectedItem as Bind;
                                if (selected.Name == str)
                                {
                                    return;
                                }
                            }
                            // Example: typing a code fragment and pressing Enter with nothing
                            // selected replaces Items with GetMdcRoomByChsCode's results for that
                            // text. Zero matches keep height 20; any match opens the list to 115.
                            this.cboChsCode.Items.Clear();
                            this.cboChsCode.Items.AddRange(sellMedicineFCD.GetMdcRoomByChsCode(str));
                            this.cboChsCode.ValueMember = "BarCode";
                            // Name is what the list displays for each Bind. The add paths pass the
                            // Bind's Code, read directly from SelectedItem.
                            this.cboChsCode.DisplayMember = "Name";
                            if (this.cboChsCode.Items.Count == 0)
                            {
                                this.cboChsCode.Height = 20;
                            }
                            else
                            {
                                this.cboChsCode.Height = 115;
                            }
                            // Puts the caret after the typed text, so further typing extends the
                            // search text rather than replacing it.
                            this.cboChsCode.SelectionStart = len;
                        }
                        else
                        {
                            // Enter on an empty combo only collapses the list, with no search.
                            this.cboChsCode.Height = 20;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 在药品列表上按删除键
        /// </summary>
        private void dgvSellChsList_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Counterpart of dgvSellList_RowsRemoved for the second tab. It blanks that tab's
            // detail fields, then calls ReChsCompute after the removal. lblChsUnit and
            // txtSellCount are left as they are.
            txtProductionArea.Text = "";
            txtChsStandards.Text = "";
            txtCount.Text = "";
            nebChsOutPrice.Text = "";
            ReChsCompute();
        }

        /// <summary>
        /// 选中检索结果时
        /// </summary>
        private void txtChsCode_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as cboChsCode_Click, but the Code is passed to FindChsMdcID and focus
                // goes to txtSellCount on success.
                Bind code = this.txtChsCode.SelectedItem as Bind;
                if (code != null)
                {
                    if (this.FindChsMdcID(code.Code))
                    {
                        ReChsCompute();
                        EnterSound();
                        txtSellCount.Focus();
                    }
                    // The collapse and clearing run whether or not the item was added.
                    this.txtChsCode.Height = 20;
                    this.txtChsCode.Text = "";
                    this.txtChsCode.SelectedItem = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtChsCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Bind item = this.txtChsCode.SelectedItem as Bind;
                if (item != null)
                {
                    // Preview for the second tab: the first row from GetSellMdcChsRoom fills the
                    // area, standards, unit, price and count fields; an empty table changes
                    // nothing.
                    DataTable dt = sellMedicineFCD.GetSellMdcChsRoom(item.Code);
                    if (dt.Rows.Count > 0)
                    {
                        this.txtProductionArea.Text = dt.Rows[0]["ProductionArea"].ToString();
                        this.txtChsStandards.Text = dt.Rows[0]["Standards"].ToString();
                        this.lblChsUnit.Text = dt.Rows[0]["Unit"].ToString();
                        this.nebChsOutPrice.Text = dt.Rows[0]["OutPrice"].ToString();
                        this.txtCount.Text = dt.Rows[0]["Count"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 检索药房数据库
        /// </summary>
        private void txtChsCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                Application.DoEvents();
                if (e.KeyCode == Keys.Enter)
                {
                    // Mirrors cboChsCode_KeyDown with three differences: items are added through
                    // FindChsMdcID, ctrlFouc is not set, and the list opens to 120. ctrlFouc is
                    // not needed here because txtSellCount_KeyDown always returns focus to this
                    // combo.
                    Bind code = this.txtChsCode.SelectedItem as Bind;
                    if (code != null)
                    {
                        if (this.FindChsMdcID(code.Code))
                        {
                            ReChsCompute();
                            txtSellCount.Focus();
                            EnterSound();
                        }
                        this.txtChsCode.Height = 20;
                        this.txtChsCode.Items.Clear();
                        this.txtChsCode.Text = "";
                    }
                    else
                    {
                        string str = this.txtChsCode.Text;
                        int len = str.Length;
                        if (len > 0)
                        {
                            if (txtChsCode.SelectedItem != null)
                            {
                                Bind selected = txtChsCode.SelectedItem as Bind;
                                if (selected.Name == str)
                                {
                                    return;
                                }
                            }
                            this.txtChsCode.Items.Clear();
                            // The search uses GetMdcChsRoomByChsCode on the typed text and
                            // replaces the whole item list with its results.
                            this.txtChsCode.Items.AddRange(sellMedicineFCD.GetMdcChsRoomByChsCode(str));
                            this.txtChsCode.ValueMember = "ID";
                            this.txtChsCode.DisplayMember = "Name";
                            if (this.txtChsCode.Items.Count == 0)
                            {
                                this.txtChsCode.Height = 20;
                            }
                            else
                            {
                                this.txtChsCode.Height = 120;
                            }
                            // Caret goes after the typed text, as in the first tab's search.
                            this.txtChsCode.SelectionStart = len;
                        }
                        else
                        {
                            this.txtChsCode.Height = 20;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 订单选中时切换
        /// </summary>
        private void dgvSellChsList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // With no selected row, the sell count, amount, pay way and prescription check box
                // are disabled. The detail fields keep their last values.
                if (dgvSellChsList.SelectedRows.Count <= 0)
                {
                    txtSellCount.Enabled = false;
                    nudAmount.Enabled = false;
                    cboChsPayWay.Enabled = false;
                    chkIsPrescribe.Enabled = false;
                }
                else
                {
                    txtSellCount.Enabled = true;
                    nudAmount.Enabled = true;
                    cboChsPayWay.Enabled = true;
                    chkIsPrescribe.Enabled = true;
                    // Cells are copied only when non-null, so a null cell leaves the earlier row's
                    // value in that field. This tab has no licence column.
                    if (dgvSellChsList.SelectedRows[0].Cells["Count"].Value != null)
                    {
                        txtCount.Text = dgvSellChsList.SelectedRows[0].Cells["Count"].Value.ToString();
                    }
                    if (dgvSellChsList.SelectedRows[0].Cells["SellCount"].Value != null)
                    {
                        txtSellCount.Text = dgvSellChsList.SelectedRows[0].Cells["SellCount"].Value.ToString();
                    }
                    if (dgvSellChsList.SelectedRows[0].Cells["ProductionArea"].Value != null)
                    {
                        txtProductionArea.Text = dgvSellChsList.SelectedRows[0].Cells["ProductionArea"].Value.ToString();
                    }
                    if (dgvSellChsList.SelectedRows[0].Cells["Standards"].Value != null)
                    {
                        txtChsStandards.Text = dgvSellChsList.SelectedRows[0].Cells["Standards"].Value.ToString();
                    }
                    if (dgvSellChsList.SelectedRows[0].Cells["Unit"].Value != null)
                    {
                        lblChsUnit.Text = dgvSellChsList.SelectedRows[0].Cells["Unit"].Value.ToString();
                    }
                    if (dgvSellChsList.SelectedRows[0].Cells["OutPrice"].Value != null)
                    {
                        nebChsOutPrice.Text = dgvSellChsList.SelectedRows[0].Cells["OutPrice"].Value.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 输入剂量数
        /// </summary>
        private void nudAmount_Validating(object sender, CancelEventArgs e)
        {
            // Validating runs when focus leaves the amount box. A zero is raised to 1 before
            // SetAmount, so from this path SetAmount never sees 0. For example, 0 is stored as 1,
            // then SetAmount and ReChsCompute run.
            if (nudAmount.Value == 0)
            {
                this.nudAmount.Value = 1;
            }
            // SetAmount is called first and ReChsCompute second, the same order used by
            // nudAmount_KeyDown.
            SetAmount();
            ReChsCompute();
        }

        /// <summary>
        /// 在销售数量上敲回车
        /// </summary>
        private void txtSellCount_KeyDown(object sender, KeyEventArgs e)
        {
            this.error.Clear();
            if (e.KeyCode == Keys.Enter)
            {
                // Always returns to txtChsCode, unlike nebSellCount_KeyDown, which uses ctrlFouc.
                txtChsCode.Focus();
            }
        }

        /// <summary>
        /// 在数量上敲回车
        /// </summary>
        private void nudAmount_KeyDown(object sender, KeyEventArgs e)
        {
            // The Enter path calls SetAmount without the zero-to-one step; that step runs only in
            // nudAmount_Validating.
            if (e.KeyCode == Keys.Enter)
            {
                SetAmount();
                ReChsCompute();
            }
        }

        /// <summary>
        /// 选择支付方式集合时
        /// </summary>
        private void cboChsPayWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboChsPayWay.SelectedItem != null)
            {
                Bind payWay = this.cboChsPayWay.SelectedItem as Bind;

                // Stores the Bind's Code in Tag, then copies the text to cboPayWay, mirroring
                // cboPayWay_SelectedIndexChanged.
                this.cboChsPayWay.Tag = payWay.Code;
                cboPayWay.Text = cboChsPayWay.Text;
                ReChsCompute();
            }
        }

        /// <summary>
        /// 切换成药其他功能集合页面
        /// </summary>
        private void tabSellMdc_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // No selected tab means there is nothing to configure, so the handler leaves every
                // menu and field as it was.
                if (this.tabSellMdc.SelectedTab == null)
                {
                    return;
                }
                // The price and fraction inputs of both tabs are disabled on every switch,
                // whichever tab is entered.
                nebCurFraction.Enabled = false;
                nebPrice.Enabled = false;
                nebChsOutPrice.Enabled = false;
                // The first tab is recognised only by its Name "tabMdcPage"; any other tab takes
                // the else branch. A renamed page would be treated as the second tab.
                if (this.tabSellMdc.SelectedTab.Name == "tabMdcPage")
                {
                    // The chained assignment makes the prescription menu visible and enables both
                    // its menu items.
                    this.mnu_RegisterPrescribe.Visible = this.mnuRegisterPrescribe.Enabled = this.mnu_RegisterPrescribe.Enabled = true;

                    // A new consumption ID is fetched on every entry to this tab, so each switch
                    // back requests a fresh one.
                    lblConsumptionID.Text = sellMedicineFCD.GetNewMdcConsumptionID();
                    // The Find, scrap and discount menus are enabled from this tab's own
                    // permission object, so the same menu items follow different permissions on
                    // each tab.
                    mnu_Find.Enabled = mdcSellPermission.Find;
                    // Carries the pay way chosen on the other tab over to this one.
                    this.cboPayWay.Text = cboChsPayWay.Text;
                    mnu_ScrapsMdc.Enabled = mnuScrapsMdc.Enabled = this.mdcSellPermission.ScarpsMdc;
                    mnu_Discount.Enabled = mnuDiscount.Enabled = this.mdcSellPermission.Discount;
                    // Discount visibility depends only on SysDispositionFCD.IsPayDiscount, so it
                    // is the same on both tabs.
                    mnu_Discount.Visible = !SysDispositionFCD.IsPayDiscount;
                    // Focus goes to the input recorded in ctrlFouc, the control that last added an
                    // item on this tab.
                    this.ctrlFouc.Focus();
                }
                else
                {
                    this.mnu_RegisterPrescribe.Visible = this.mnuRegisterPrescribe.Enabled = this.mnu_RegisterPrescribe.Enabled = false;

                    // The second tab fetches its own consumption ID from GetNewMdcChsConsumptionID
                    // each time it is entered.
                    lblChsConsumptionID.Text = sellMedicineFCD.GetNewMdcChsConsumptionID();
                    mnu_Find.Enabled = mdcChsSellPermission.Find;
                    this.cboChsPayWay.Text = cboPayWay.Text;
                    this.mnu_ScrapsMdc.Enabled = this.mnuScrapsMdc.Enabled = this.mdcChsSellPermission.ScarpsMdc;
                    this.mnu_Discount.Enabled = this.mnuDiscount.Enabled = this.mdcChsSellPermission.Discount;
                    mnu_Discount.Visible = !SysDispositionFCD.IsPayDiscount;
                    this.txtChsCode.Focus();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 扫描饮片ID
        /// </summary>
        private void txtChsID_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The scanned text goes to FindChsMdcID. Both the ID box and the search combo
                    // are emptied afterwards, whether or not the item was found.
                    if (FindChsMdcID(txtChsID.Text))
                    {
                        ReChsCompute();

                        EnterSound();
                        txtSellCount.Focus();
                    }
                    txtChsID.Text = "";
                    txtChsCode.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// 定时器
        /// </summary>
        private void tmrSell_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 当销售提示音开关时 
        /// </summary>
        private void tsslSoundState_Click(object sender, EventArgs e)
        {
            // Flips the stored sound flag first, so SoundState reads the new value when it updates
            // the status icon and text.
            POSConfig.PaySound = !POSConfig.PaySound;
            SoundState();
        }

        /// <summary>
        /// 设置音效
        /// </summary>
        private void SoundState()
        {
            try
            {
                // The icon and text follow POSConfig.PaySound; any exception while setting them is
                // discarded without a message.
                if (POSConfig.PaySound)
                {
                    tsslSoundState.Image = Resources.Sound;
                    tsslSoundState.Text = "开";
                }
                else
                {
                    tsslSoundState.Image = Resources.UnSound;
                    tsslSoundState.Text = "关";
                }
            }
            catch { }
        }

        /// <summary>
        /// 结算
        /// </summary>
        private void mnuPay_Click(object sender, EventArgs e)
        {
            try
            {
                // All payment work is in SharedPay; this handler only reports its exceptions.
                this.SharedPay();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 会员结算
        /// </summary>
        private void mnuMemberPay_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets the current tab's pay-way combo to MEMBERCARD. Its change handler then
                // mirrors the text to the other tab. Focus then goes to the identity-card box for
                // the member lookup.
                if (this.tabSellMdc.SelectedTab.Name == "tabMdcPage")
                {
                    this.cboPayWay.Text = MEMBERCARD;
                }
                else
                {
                    this.cboChsPayWay.Text = MEMBERCARD;
                }
                this.txtIdentityCard.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 药品退销集合
        /// </summary>
        private void mnuReturnMdc_Click(object sender, EventArgs e)
        {
            // Without ReturnMdc permission nothing happens and no message is shown. With it,
            // RunPaySum is called after the return dialog closes. This handler has no try block.
            if (this.mdcSellPermission.ReturnMdc)
            {
                Windows.BaseCommon.ReturnedMedicineFrm frm = new Windows.BaseCommon.ReturnedMedicineFrm();
                frm.ShowDialog();
                frm.Dispose();
                RunPaySum();
            }
        }

        /// <summary>
        /// 撤销销售
        /// </summary>
        private void mnuSellCancel_Click(object sender, EventArgs e)
        {
            // Cancels only the active tab, calling Clear or ClearChs by tab Name.
            if (this.tabSellMdc.SelectedTab.Name == "tabMdcPage")
            {
                Clear();
            }
            else
            {
                ClearChs();
            }
        }

        /// <summary>
        /// 会员登录
        /// </summary>
        private void mnuMemberLogin_Click(object sender, EventArgs e)
        {
            // Opens the login dialog when allowed; otherwise the status strip shows a message. No
            // member data is reloaded afterwards.
            if (this.memberPermission.Login)
            {
                Member.MemberCardLogin frm = new Member.MemberCardLogin();
                frm.ShowDialog();
                frm.Dispose();
            }
            else
            {
                this.tsslMsg.Visible = true;
                this.tsslMsg.Text = "未设定会员申请的权限";
            }
        }

        /// <summary>
        /// 会员充值
        /// </summary>
        private void mnuMemberFill_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.memberPermission.Fill)
                {
                    // With no identity shown, a blank fill dialog opens. With one, the identity is
                    // passed in, and after the dialog closes the member is re-queried and
                    // re-shown, so the member area reflects what the dialog changed.
                    if (this.txtIdentity.Text == "")
                    {
                        Member.MemberCardFill frm = new Member.MemberCardFill();
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                    else
                    {
                        Member.MemberCardFill frm = new Member.MemberCardFill(this.txtIdentity.Text);
                        frm.ShowDialog();
                        frm.Dispose();
                        // If the re-query finds no rows, the previous member display stays as it
                        // was.
                        DataTable dtResult = sellMedicineFCD.GetMemberCardByIdentity(txtIdentity.Text);
                        if (dtResult.Rows.Count > 0)
                        {
                            ShowMember(dtResult);
                        }
                    }

                }
                else
                {
                    this.tsslMsg.Visible = true;
                    this.tsslMsg.Text = "未设定会员充值的权限";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 会员挂失
        /// </summary>
        private void mnuMemberLost_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.memberPermission.Lost)
                {
                    // Same pattern as the fill menu, using a MemberCardLog dialog in Lost mode.
                    if (this.txtIdentity.Text == "")
                    {
                        Member.MemberCardLog frm = new Member.MemberCardLog(Member.MemberCardLog.FormType.Lost);
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                    else
                    {
                        Member.MemberCardLog frm = new Member.MemberCardLog(Member.MemberCardLog.FormType.Lost, this.txtIdentity.Text);
                        frm.ShowDialog();
                        frm.Dispose();
                        DataTable dtResult = sellMedicineFCD.GetMemberCardByIdentity(txtIdentity.Text);
                        if (dtResult.Rows.Count > 0)
                        {
                            ShowMember(dtResult);
                        }
                    }
                }
                else
                {
                    this.tsslMsg.Visible = true;
                    this.tsslMsg.Text = "未设定会员挂失的权限";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// 会员启用
        /// </summary>
        private void mnuMemberEffective_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.memberPermission.Effective)
                {
                    // Same pattern, with MemberCardLog in Effective mode.
                    if (this.txtIdentity.Text == "")
                    {
                        Member.MemberCardLog frm = new Member.MemberCardLog(Member.MemberCardLog.FormType.Effective);
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                    else
                    {
                        Member.MemberCardLog frm = new Member.MemberCardLog(Member.MemberCardLog.FormType.Effective, this.txtIdentity.Text);
                        frm.ShowDialog();
                        frm.Dispose();
                        DataTable dtResult = sellMedicineFCD.GetMemberCardByIdentity(txtIdentity.Text);
                        if (dtResult.Rows.Count > 0)
                        {
                            ShowMember(dtResult);
                        }
                    }
                }
                else
                {
                    this.tsslMsg.Visible = true;
                    this.tsslMsg.Text = "未设定会员启用的权限";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 会员注销
        /// </summary>
        private void mnuMemberLogout_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.memberPermission.Logout)
                {
                    // Same pattern, with MemberCardLog in Logout mode.
                    if (this.txtIdentity.Text == "")
                    {
                        Member.MemberCardLog frm = new Member.MemberCardLog(Member.MemberCardLog.FormType.Logout);
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                    else
                    {
                        Member.MemberCardLog frm = new Member.MemberCardLog(Member.MemberCardLog.FormType.Logout, this.txtIdentity.Text);
                        frm.ShowDialog();
                        frm.Dispose();
                        DataTable dtResult = sellMedicineFCD.GetMemberCardByIdentity(txtIdentity.Text);
                        if (dtResult.Rows.Count > 0)
                        {
                            ShowMember(dtResult);
                        }
                    }
                }
                else
                {
                    this.tsslMsg.Visible = true;
                    this.tsslMsg.Text = "未设定会员注销的权限";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// 会员积分返现
        /// </summary>
        private void mnuMemberReturnMoney_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.memberPermission.ReturnMoney)
                {
                    // Same pattern, with ReturnMoneyFrm; the member is re-queried after the dialog
                    // only when an identity was shown.
                    if (this.txtIdentity.Text == "")
                    {
                        Member.ReturnMoneyFrm frm = new Member.ReturnMoneyFrm();
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                    else
                    {
                        Member.ReturnMoneyFrm frm = new Member.ReturnMoneyFrm(txtIdentity.Text);
                        frm.ShowDialog();
                        frm.Dispose();
                        DataTable dtResult = sellMedicineFCD.GetMemberCardByIdentity(txtIdentity.Text);
                        if (dtResult.Rows.Count > 0)
                        {
                            ShowMember(dtResult);
                        }
                    }
                }
                else
                {
                    this.tsslMsg.Visible = true;
                    this.tsslMsg.Text = "未设定会员积分返利的权限";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
    }
}
