/*
 * Checkout side of the front-counter sales form, with one sale list per tab for the two kinds of
 * medicine. The constructor builds the grid columns while the RowsRemoved handlers are detached.
 * SellMedicineInit reloads permissions, tabs, pay ways and guides for the current operator.
 * SharedPay decides which lists to settle, collects cash or member-card payment through dialogs,
 * optionally spreads a lowered total over the rows, and saves everything inside
 * DbHelper.InTransaction. It then prints, drives the cash box and display, clears both lists and
 * refreshes the cashier totals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Media;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;
using CalmeVik.GBMMS.Facade.POS;
using CalmeVik.GBMMS.Facade.SqlHelper;
using CalmeVik.GBMMS.Model;
using CalmeVik.GBMMS.Windows.POS.Print;
using CalmeVik.GBMMS.Windows.POS.PrintBase;

namespace CalmeVik.GBMMS.Windows.POS
{
    /// <summary>
    /// 前台销售窗口：初始化、结帐、收银统计
    /// </summary>
    public partial class SellMedicine : Form
    {
        #region 常量
        /// <summary>
        /// 会员卡付款方式
        /// </summary>
        private const string MEMBERCARD = "会员卡";

        /// <summary>
        /// 可用的会员卡状态（其他状态：挂失、注销）
        /// </summary>
        private const string CARD_STATE = "正常";

        /// <summary>
        /// 表示未填生日的日期
        /// </summary>
        private const string DEFALT_DATE = "1900-01-01";

        private const string UNNEED = "库存不足！";
        #endregion

        #region 字段
        private SellMedicineFCD sellMedicineFCD = new SellMedicineFCD();
        private PosPrint posPrinter = new PosPrint(POSConfig.PosPrinter);
        private TicketData ticketMdcData = new TicketData();
        private TicketData ticketMdcChsData = new TicketData();
        /// <summary>
        /// SharedPay rejects member-card payment while this is false; it updates the card and
        /// scales the member discount only when it is true.
        /// </summary>
        private bool IsMember;

        /// <summary>
        /// 数量确认后返回的输入框（扫描框或检索框）
        /// </summary>
        private Control ctrlFouc;

        /// <summary>
        /// Rebuilt from the operator's rights on every SellMedicineInit; the Sell flags decide
        /// which tabs exist, and the Discount values are passed to the cash dialog.
        /// </summary>
        private MdcSellPermission mdcSellPermission;
        private MdcSellPermission mdcChsSellPermission;
        private MemberPermission memberPermission;

        /// <summary>
        /// 当前收银员当天的成药、中药收款
        /// </summary>
        private float mdcUserPay;
        private float mdcChsUserPay;

        /// <summary>
        /// 交接班后触发
        /// </summary>
        public event ChangeUserHandler afterLogoutEvent;
        #endregion

        public SellMedicine()
        {
            InitializeComponent();
            // The handlers are detached while InitGrid and InitChsGrid build columns, and attached
            // only afterwards.
            HandleRowsRemoved(false);
            InitGrid();
            InitChsGrid();
            HandleRowsRemoved(true);
            // e.Cancel is passed as the flag, so a closing that goes ahead detaches both handlers
            // and a cancelled one leaves them attached.
            FormClosing += delegate(object sender, FormClosingEventArgs e) { HandleRowsRemoved(e.Cancel); };
            SellMedicineInit();
        }

        /// <summary>
        /// 清空表格的列时（建列、关闭后释放）Mono 即使没有行也会触发 RowsRemoved，此时没有列可供重新计算；
        /// 关闭（含 Application.Exit，它只触发 FormClosing 就释放窗口）未被取消时即摘除
        /// </summary>
        private void HandleRowsRemoved(bool handle)
        {
            dgvSellList.RowsRemoved -= dgvSellList_RowsRemoved;
            dgvSellChsList.RowsRemoved -= dgvSellChsList_RowsRemoved;
            if (handle)
            {
                dgvSellList.RowsRemoved += dgvSellList_RowsRemoved;
                dgvSellChsList.RowsRemoved += dgvSellChsList_RowsRemoved;
            }
        }

        #region 初始化
        /// <summary>
        /// 按当前操作员的权限初始化销售窗口（交接班后再次调用）
        /// </summary>
        public void SellMedicineInit()
        {
            ctrlFouc = txtBarCode;
            List<string> rights = UserLogin.GetRights();
            mdcSellPermission = new MdcSellPermission(rights, "成药");
            mdcChsSellPermission = new MdcSellPermission(rights, "中药");
            memberPermission = new MemberPermission(rights);

            ShowTabPage(tabMdcChsPage, mdcChsSellPermission.Sell);
            ShowTabPage(tabMdcPage, mdcSellPermission.Sell);

            // Each list is cleared before it is filled, so repeated calls after a shift change do
            // not duplicate entries.
            cboPayWay.Items.Clear();
            cboPayWay.Items.AddRange(sellMedicineFCD.GetPayWays());
            cboChsPayWay.Items.Clear();
            cboChsPayWay.Items.AddRange(sellMedicineFCD.GetPayWays());
            cboSeller.Items.Clear();
            cboSeller.Items.AddRange(sellMedicineFCD.GetGuides());

            Clear();
            ClearChs();
            SoundState();
            // Invoked with null arguments to run the tab-change logic for whichever page is now
            // selected.
            tabSellMdc_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// 有销售权限时显示该页（成药页在前），否则移除
        /// </summary>
        private void ShowTabPage(TabPage page, bool show)
        {
            if (!show)
            {
                tabSellMdc.TabPages.Remove(page);
            }
            else if (!tabSellMdc.TabPages.Contains(page))
            {
                // The Mdc page goes to index 0 and the Chs page to the end, so with both
                // permissions Mdc comes first regardless of call order.
                tabSellMdc.TabPages.Insert(page == tabMdcPage ? 0 : tabSellMdc.TabCount, page);
            }
        }
        #endregion

        #region 结帐
        /// <summary>
        /// 结帐：两个列表都有药品时一起结，否则结当前页的列表
        /// </summary>
        private void SharedPay()
        {
            bool isMdcPage = tabSellMdc.SelectedTab == tabMdcPage;
            // On the Mdc page its list is paid whenever it has rows; from the Chs page it is paid
            // only if the Chs list also has rows. Example: Chs page, Mdc list with 3 rows, Chs
            // list empty gives payMdc false and payChs false, so nothing is settled.
            bool payMdc = dgvSellList.RowCount > 0 && (isMdcPage || dgvSellChsList.RowCount > 0);
            bool payChs = dgvSellChsList.RowCount > 0 && (!isMdcPage || dgvSellList.RowCount > 0);
            if (!payMdc && !payChs)
            {
                return;
            }
            // Totals come from the summary text boxes; paying both lists at 30.00 and 12.50 gives
            // a due of 42.50.
            float due = (payMdc ? float.Parse(nebAllSum.Text) : 0) + (payChs ? float.Parse(nebChsAllSum.Text) : 0);
            // The pay way always comes from the combo of the page being viewed, even when both
            // lists are settled.
            string payWay = isMdcPage ? cboPayWay.Text : cboChsPayWay.Text;
            float cardPay = 0;
            bool cashTaken = true;

            if (payWay == MEMBERCARD)
            {
                if (!IsMember)
                {
                    MessageBox.Show("请先查询状态正常的会员卡！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                cardPay = due;
                cashTaken = false;
                // A negative value in nebAllCash opens the choice dialog: Yes collects the
                // shortfall in cash, No keeps the full card charge, and any other result aborts
                // the sale.
                if (float.Parse(nebAllCash.Text) < 0)
                {
                    MessageBoxCash cashBox = new MessageBoxCash();
                    switch (cashBox.ShowDialog())
                    {
                        case DialogResult.Yes:
                            float shortfall = -float.Parse(nebAllCash.Text);
                            if (new PayCash(shortfall.ToString("0.00"), false).ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }
                            // Example: a due of 100 with nebAllCash at -20 gives a 20.00 cash
                            // payment and 80 charged to the card.
                            cardPay = due - shortfall;
                            cashTaken = true;
                            break;
                        case DialogResult.No:
                            break;
                        default:
                            return;
                    }
                }
            }
            else
            {
                PayCash payCash = new PayCash(due.ToString("0.00"), isMdcPage ? mdcSellPermission.Discount : mdcChsSellPermission.Discount);
                if (payCash.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // A discount below 100 rescales the rows; 90 becomes rate 0.9 for SpreadDiscount.
                if (payCash.Discount < 100)
                {
                    SpreadDiscount((float)payCash.Discount / 100, payMdc, payChs);
                }
            }

            // Printing, the cash box, the display and clearing below run only after this call
            // returns.
            DbHelper.InTransaction(delegate
            {
                if (payMdc)
                {
                    SaveConsumption(lblConsumptionID.Text);
                    SaveSell(lblConsumptionID.Text, dgvSellList, "BarCode");
                }
                if (payChs)
                {
                    SaveChsConsumption(lblChsConsumptionID.Text);
                    SaveSell(lblChsConsumptionID.Text, dgvSellChsList, "ChsMdcID");
                }
                if (IsMember)
                {
                    // The card receives the points in nebAllFraction and cardPay, which is 0 for
                    // cash sales and can be less than due after a split payment.
                    sellMedicineFCD.UpdateMemberCard(txtUserID.Text, float.Parse(nebAllFraction.Text), cardPay);
                }
            });

            if (POSConfig.PayedPrint)
            {
                // Printing is triggered before Clear and ClearChs empty the lists.
                mnuPrintToolStripMenuItem_Click(null, null);
            }
            if (cashTaken && !POSConfig.CashBoxEnable)
            {
                posPrinter.OpenCashBox(POSConfig.CashBoxType, POSConfig.CashBoxPort);
            }
            if (!POSConfig.PoleDisplayer)
            {
                SerialPortOutput.Sum(due.ToString("0.00"));
            }
            Clear();
            ClearChs();
            RunPaySum();
        }

        /// <summary>
        /// 收款时降低了应付总价：按比例降低各行折扣后重新计算
        /// </summary>
        private void SpreadDiscount(float rate, bool payMdc, bool payChs)
        {
            // Only rows of the lists being settled are rescaled.
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            if (payMdc)
            {
                foreach (DataGridViewRow row in dgvSellList.Rows) rows.Add(row);
            }
            if (payChs)
            {
                foreach (DataGridViewRow row in dgvSellChsList.Rows) rows.Add(row);
            }
            foreach (DataGridViewRow row in rows)
            {
                // Each row discount is multiplied by the rate, e.g. 95 × 0.9 = 85.5.
                row.Cells["PeopleDiscount"].Value = float.Parse(row.Cells["PeopleDiscount"].Value.ToString()) * rate;
            }
            if (IsMember)
            {
                // A member discount of "0" is treated as 100, so with rate 0.9 it becomes 90.
                float memberDiscount = nebDiscount.Text == "0" ? 100 : float.Parse(nebDiscount.Text);
                nebDiscount.Text = (memberDiscount * rate).ToString();
            }
            // Both lists are recomputed so the summary boxes reflect the new discounts.
            ReCompute();
            ReChsCompute();
        }

        /// <summary>
        /// 保存销售明细、减少库存（中药为数量×剂数），并记录导购员
        /// </summary>
        private void SaveSell(string consumptionID, DataGridView grid, string codeColumn)
        {
            // The list is identified by reference; any grid other than dgvSellChsList is handled
            // as Mdc.
            bool isChs = grid == dgvSellChsList;
            foreach (DataGridViewRow row in grid.Rows)
            {
                string code = row.Cells[codeColumn].Value.ToString();
                float sellCount = float.Parse(row.Cells["SellCount"].Value.ToString());
                // Mdc rows are recorded with amount 1.
                int amount = isChs ? int.Parse(row.Cells["Amount"].Value.ToString()) : 1;
                sellMedicineFCD.InsertConsumptionDetail(consumptionID, code, row.Cells["Name"].Value.ToString(), sellCount, amount,
                    float.Parse(row.Cells["OutPrice"].Value.ToString()), float.Parse(row.Cells["Discount"].Value.ToString()),
                    float.Parse(row.Cells["SUM"].Value.ToString()), float.Parse(row.Cells["Cost"].Value.ToString()));
                if (isChs)
                {
                    // Chs stock drops by quantity times doses, e.g. SellCount 10 with Amount 7
                    // reduces it by 70.
                    sellMedicineFCD.ReduceMdcChsCount(code, sellCount * amount);
                }
                else
                {
                    sellMedicineFCD.ReduceMdcCount(code, sellCount);
                }
            }
            // "无" in the seller combo skips the guide record; the check runs once per list saved,
            // so paying both lists writes a guide record for each ID.
            if (cboSeller.Text != "无")
            {
                InsertGuideRecord(consumptionID);
            }
        }
        #endregion

        #region 收银统计
        /// <summary>
        /// 统计当前收银员当天的成药、中药收款（减去当天的退款）
        /// </summary>
        public void RunPaySum()
        {
            // The delegate is built and invoked at once on the calling thread; the "X" query fills
            // mdcUserPay and the "Z" query fills mdcChsUserPay.
            GetUserPaySum getUserPaySum = delegate
            {
                mdcUserPay = sellMedicineFCD.GetUserPaySum(UserLogin.UserName, "X");
                mdcChsUserPay = sellMedicineFCD.GetUserPaySum(UserLogin.UserName, "Z");
            };
            getUserPaySum();
        }
        #endregion

        #region 声音
        private void ScanSound()
        {
            PlaySound("Scan.wav");
        }

        private void EnterSound()
        {
            PlaySound("Enter.wav");
        }

        private void PlaySound(string fileName)
        {
            if (POSConfig.PaySound)
            {
                // Files are read from the wav folder beside the executable, and nothing plays when
                // PaySound is off.
                new SoundPlayer(Path.Combine(Path.Combine(Application.StartupPath, "wav"), fileName)).Play();
            }
        }
        #endregion

        #region 取单后刷新库存
        private void RefreshMdcCount()
        {
            RefreshCount(dgvSellList, "BarCode", sellMedicineFCD.GetSell);
        }

        private void RefreshMdcChsCount()
        {
            RefreshCount(dgvSellChsList, "ChsMdcID", sellMedicineFCD.GetSellMdcChsRoom);
        }

        /// <summary>
        /// 重新读取每行的当前库存
        /// </summary>
        private void RefreshCount(DataGridView grid, string codeColumn, Func<string, DataTable> getStock)
        {
            // Each row is looked up by its code column; the first result row's Count replaces the
            // cell, and a row with no result keeps its old count.
            foreach (DataGridViewRow row in grid.Rows)
            {
                DataTable stock = getStock(row.Cells[codeColumn].Value.ToString());
                if (stock.Rows.Count > 0)
                {
                    row.Cells["Count"].Value = stock.Rows[0]["Count"];
                }
            }
        }
        #endregion
    }
}
