/*
 * Handles the sale form's member discount, member lookup by phone, and close and dispose steps.
 * The discount menu opens SellDiscountFrm with the selected row's Discount from the grid on the
 * current tab. It then writes the returned value into Discount and PeopleDiscount for one row or a
 * whole grid, and recalculates. The phone option enables the phone box, whose Enter key looks up a
 * member by the trimmed number. Closing the form may blank the serial output, and Dispose releases
 * the designer components.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;
using CalmeVik.GBMMS.Model;
using CalmeVik.GBMMS.Windows.BaseCommon;
using CalmeVik.GBMMS.Windows.POS.Print;

namespace CalmeVik.GBMMS.Windows.POS
{
    /// <summary>
    /// 销售药品 2014/9/23
    /// </summary>
    public partial class SellMedicine : Form
    {
        /// <summary>
        /// 会员折扣菜单事件
        /// </summary>
        private void mnu_Discount_Click(object sender, EventArgs e)
        {
            try
            {
                // When IsPayDiscount is set, the menu does nothing: no dialog opens and no
                // discount changes.
                if (SysDispositionFCD.IsPayDiscount)
                {
                    return;
                }

                SellDiscountFrm sellDiscountFrm = null;
                // Stays 0 when the grid has no selected row, so the dialog then starts from 0.
                // Convert.ToInt32 turns a null cell into 0, while a DBNull cell throws and ends in
                // the error box below.
                int discountValue = 0;
                // Only the tab named tabMdcPage works on dgvSellList; any other tab uses
                // dgvSellChsList. The boolean passed to the dialog records which grid was used.
                if (tabSellMdc.SelectedTab.Name == "tabMdcPage")
                {
                    if (dgvSellList.SelectedRows.Count > 0)
                    {
                        discountValue = Convert.ToInt32(dgvSellList.SelectedRows[0].Cells["Discount"].Value);
                    }
                    sellDiscountFrm = new SellDiscountFrm(true, discountValue);
                }
                else
                {
                    if (dgvSellChsList.SelectedRows.Count > 0)
                    {
                        discountValue = Convert.ToInt32(dgvSellChsList.SelectedRows[0].Cells["Discount"].Value);
                    }

                    sellDiscountFrm = new SellDiscountFrm(false, discountValue);
                }

                if (sellDiscountFrm.ShowDialog() == DialogResult.OK)
                {
                    // Type 0 changes only the selected row of the grid named by IsMdc, type 1
                    // changes every row of dgvSellList, and type 2 changes every row of
                    // dgvSellChsList; other values change nothing. For example, choosing 85 with
                    // type 1 puts 85 into both the Discount and PeopleDiscount cells of every
                    // dgvSellList row.
                    switch (sellDiscountFrm.DiscountType)
                    {
                        case 0:
                            if (sellDiscountFrm.IsMdc)
                            {
                                if (dgvSellList.SelectedRows.Count > 0)
                                {
                                    dgvSellList.SelectedRows[0].Cells["Discount"].Value = sellDiscountFrm.DiscountValue;
                                    dgvSellList.SelectedRows[0].Cells["PeopleDiscount"].Value = sellDiscountFrm.DiscountValue;
                                }
                            }
                            else
                            {
                                if (dgvSellChsList.SelectedRows.Count > 0)
                                {
                                    dgvSellChsList.SelectedRows[0].Cells["Discount"].Value = sellDiscountFrm.DiscountValue;
                                    dgvSellChsList.SelectedRows[0].Cells["PeopleDiscount"].Value = sellDiscountFrm.DiscountValue;
                                }
                            }
                            break;
                        case 1:
                            foreach (DataGridViewRow dr in dgvSellList.Rows)
                            {
                                dr.Cells["Discount"].Value = sellDiscountFrm.DiscountValue;
                                dr.Cells["PeopleDiscount"].Value = sellDiscountFrm.DiscountValue;
                            }
                            break;
                        case 2:
                            foreach (DataGridViewRow dr in dgvSellChsList.Rows)
                            {
                                dr.Cells["Discount"].Value = sellDiscountFrm.DiscountValue;
                                dr.Cells["PeopleDiscount"].Value = sellDiscountFrm.DiscountValue;
                            }
                            break;
                        default:
                            break;
                    }

                    // The recalculation follows IsMdc rather than DiscountType, so it runs after
                    // any OK result, even one that changed no cells.
                    if (sellDiscountFrm.IsMdc)
                    {
                        ReCompute();
                    }
                    else
                    {
                        ReChsCompute();
                    }
                }
                // Reached after both OK and cancel, once the dialog's values have been read.
                sellDiscountFrm.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 电话
        /// </summary>
        private void rdoPhone_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the option off also empties the box, so a number typed earlier is not kept.
            if (rdoPhone.Checked)
            {
                txtPhone.Enabled = true;
                txtPhone.Focus();
            }
            else
            {
                txtPhone.Enabled = false;
                txtPhone.Text = "";
            }
        }

        /// <summary>
        /// 手机
        /// </summary>
        private void txtPhone_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Up and Down select the rdbIdentityCard and rdbID options instead of moving
                // within the text.
                if (e.KeyCode == Keys.Up)
                {
                    rdbIdentityCard.Checked = true;
                }

                if (e.KeyCode == Keys.Down)
                {
                    rdbID.Checked = true;
                }

                if (e.KeyCode == Keys.Return)
                {
                    // The current member is cleared before the query, so a failed lookup leaves no
                    // earlier member on screen. An empty number is still sent to the query.
                    ClearMember();

                    DataTable dtResult = sellMedicineFCD.GetMemberCardByPhone(txtPhone.Text.Trim());

                    // When several rows match, ShowMember receives the whole table.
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
        /// 关闭后事件
        /// </summary>
        private void SellMedicine_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Every error here is swallowed so that a failure in the serial output cannot
            // interrupt closing the form.
            try
            {
                // The output is blanked only when PoleDisplayer is false.
                if (!POSConfig.PoleDisplayer)
                {
                    SerialPortOutput.AllBlack();
                }
            }
            catch
            { }
        }

        #region 资源释放
        /// <summary>
        /// 资源释放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true, that is, on an
            // explicit Dispose and not from a finalizer. The base Form then cleans up its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
