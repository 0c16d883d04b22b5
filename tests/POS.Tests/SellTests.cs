/*
 * Drives the sale window and its dialogs through their own private event handlers, using Ui to
 * find controls by name and call handlers, and ModalWatcher to answer or record the modal dialogs
 * those handlers open. xUnit builds a new instance of the class for each test, so every test
 * starts from a fresh database made by TestDb.Create and a newly shown SellMedicine window, and
 * Dispose closes it afterwards. Most tests follow one order: pick a member or a tab, scan or enter
 * items, pay through mnuPay_Click with Pay answering the cash dialog, then check the totals on
 * screen and the rows in the database through Db.
 */
using System;
using System.Windows.Forms;
using CalmeVik.GBMMS.Ctrl;
using CalmeVik.GBMMS.Facade;
using CalmeVik.GBMMS.Windows.Login;
using CalmeVik.GBMMS.Windows.POS;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Logging in and the sale window's selling jobs, through the window's own handlers.
    /// </summary>
    public class SellTests : IDisposable
    {
        /// <summary>
        /// Shown in the constructor so its handlers run against created controls; the shift-change
        /// test can leave it disposed.
        /// </summary>
        private readonly SellMedicine form;

        public SellTests()
        {
            // The database is rebuilt before the window is created, so the window loads from fresh
            // data for each test.
            TestDb.Create();
            form = new SellMedicine();
            form.Show();
        }

        public void Dispose()
        {
            // After a cancelled next login the program exits and the window is already disposed,
            // so its grids can no longer be touched.
            if (form.IsDisposed)
            {
                return;
            }
            // Both sale grids are emptied before closing, so the window closes with no unsold
            // lines left in it.
            Mdc.RowCount = 0;
            Chs.RowCount = 0;
            form.Close();
        }

        private T Get<T>(string name)
        {
            return Ui.Get<T>(form, name);
        }

        private DataGridView Mdc { get { return Get<DataGridView>("dgvSellList"); } }

        private DataGridView Chs { get { return Get<DataGridView>("dgvSellChsList"); } }

        /// <summary>
        /// Simulates a barcode scanner, which types the code into the box and ends it with Enter.
        /// </summary>
        private void Scan(string barCode)
        {
            Get<TextBox>("txtBarCode").Text = barCode;
            Ui.Key(form, "txtBarCode_KeyDown", Keys.Enter);
        }

        private void FindMemberByPhone(string phone)
        {
            // The radio button is set before the phone is typed because it chooses which field the
            // member lookup reads.
            Get<RadioButton>("rdoPhone").Checked = true;
            Get<TextBox>("txtPhone").Text = phone;
            Ui.Key(form, "txtPhone_KeyDown", Keys.Enter);
        }

        private static object Db(string sql, params object[] args)
        {
            return TestDb.Scalar(sql, args);
        }

        /// <summary>
        /// Answers PayCash with the given cash, and MessageBoxCash with the given button.
        /// </summary>
        private static ModalWatcher Pay(string cash, DialogResult shortfall = DialogResult.None)
        {
            // For PayCash the handler types the received cash and clicks OK through the dialog's
            // own handler, then returns null; for MessageBoxCash it returns the given button, the
            // answer to a card that cannot cover the sum.
            return new ModalWatcher(delegate(Form dialog)
            {
                if (dialog is PayCash)
                {
                    Ui.Get<EditNumBox>(dialog, "nebRealPay").Text = cash;
                    Ui.Call(dialog, "btnOk_Click", null, EventArgs.Empty);
                    return null;
                }
                if (dialog is MessageBoxCash)
                {
                    return shortfall;
                }
                return null;
            });
        }

        [Fact]
        public void LoginAcceptsOnlyTheRightPassword()
        {
            // Logs in as the second user: a wrong password must raise exactly one message and
            // leave the dialog without an OK result.
            LogoutFrm login = new LogoutFrm();
            Ui.Get<TextBox>(login, "txtUserName").Text = "li";
            Ui.Get<TextBox>(login, "txtPassword").Text = "wrong";
            using (ModalWatcher w = new ModalWatcher())
            {
                Ui.Call(login, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "用户名或密码错误！" }, w.Texts);
            }
            Assert.NotEqual(DialogResult.OK, login.DialogResult);

            // Retrying on the same dialog with the right password sets the OK result and makes
            // this user current in UserLogin.
            Ui.Get<TextBox>(login, "txtPassword").Text = "456";
            Ui.Call(login, "btnOK_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, login.DialogResult);
            Assert.Equal("李四", UserLogin.UserName);
            Assert.Equal(2, UserLogin.UserID);
        }

        [Fact]
        public void SaleWindowShowsWhatTheCashierMaySell()
        {
            // Before any login the window shows both sale tabs and both grids carry their key
            // columns.
            Assert.Equal(2, Get<TabControl>("tabSellMdc").TabCount);
            Assert.NotNull(Mdc.Columns["SellCount"]);
            Assert.NotNull(Chs.Columns["Amount"]);

            // After logging in as the second user and re-running SellMedicineInit, only the
            // medicine tab is left, the discount and scrap menus are disabled and two pay ways are
            // offered.
            UserLogin.Login("li", "456");
            form.SellMedicineInit();
            TabControl tabs = Get<TabControl>("tabSellMdc");
            Assert.Equal(1, tabs.TabCount);
            Assert.Equal("tabMdcPage", tabs.SelectedTab.Name);
            Assert.False(Get<ToolStripMenuItem>("mnuDiscount").Enabled);
            Assert.False(Get<ToolStripMenuItem>("mnuScrapsMdc").Enabled);
            Assert.Equal(2, Get<ComboBox>("cboPayWay").Items.Count);
        }

        [Fact]
        public void ScanningAddsLinesAndRefusesWhatCannotBeSold()
        {
            // Scanning 6901 a second time raises the count on its existing row instead of adding a
            // row, so three scans give two rows.
            Scan("6901");
            Scan("6902");
            Scan("6901");
            Assert.Equal(2, Mdc.RowCount);
            Assert.Equal("2", Mdc.Rows[0].Cells["SellCount"].Value.ToString());
            // 34.80 is two 6901 at 12.50 plus one 6902 at 9.80.
            Assert.Equal("34.80", Get<EditNumBox>("nebAllSum").Text);

            using (ModalWatcher w = new ModalWatcher())
            {
                // Each refused barcode shows one message and adds no row, so the grid keeps its
                // two rows.
                Scan("6903");
                Scan("6904");
                Scan("9999");
                Assert.Equal(new[] { "该药品已经停售！", "未定价！", "未找到该条形码的药品！" }, w.Texts);
            }
            Assert.Equal(2, Mdc.RowCount);
        }

        [Fact]
        public void SearchByPinyinCodeAddsTheChosenMedicine()
        {
            ComboBox search = Get<ComboBox>("cboChsCode");
            // The first Enter fills the drop-down with matches for the code; the second Enter,
            // with a match selected, adds that medicine and clears the list.
            search.Text = "amx";
            Ui.Key(form, "cboChsCode_KeyDown", Keys.Enter);
            Assert.Equal(1, search.Items.Count);
            search.SelectedIndex = 0;
            Ui.Key(form, "cboChsCode_KeyDown", Keys.Enter);
            Assert.Equal("6902", Mdc.Rows[0].Cells["BarCode"].Value.ToString());
            Assert.Equal(0, search.Items.Count);
        }

        [Fact]
        public void CashPaymentSavesTheSaleAndLowersStock()
        {
            Scan("6901");
            Scan("6901");
            Scan("6902");
            // The sale number is read before paying, because a successful payment shows a new
            // number.
            string id = Get<Label>("lblConsumptionID").Text;
            using (Pay("50"))
            {
                // Paying 50 in cash covers the 34.80 total, so the sale is saved and the grid is
                // cleared.
                Ui.Call(form, "mnuPay_Click", null, EventArgs.Empty);
            }
            Assert.Equal(0, Mdc.RowCount);
            // The stored payment is the sale total, not the 50 handed over, and the sale carries
            // one detail row per grid row, so two.
            Assert.Equal(34.8, Convert.ToDouble(Db("SELECT RealPay FROM Consumption WHERE ID = @id", "@id", id)), 2);
            Assert.Equal("张三", Db("SELECT Worker FROM Consumption WHERE ID = @id", "@id", id));
            Assert.Equal(2L, Db("SELECT COUNT(*) FROM ConsumptionDetail WHERE ConsumptionID = @id", "@id", id));
            // Stock falls by the amounts sold: 6901 by 2 to 98 and 6902 by 1 to 49.
            Assert.Equal(98L, Db("SELECT Count FROM MdcRoom WHERE BarCode = '6901'"));
            Assert.Equal(49L, Db("SELECT Count FROM MdcRoom WHERE BarCode = '6902'"));
            Assert.NotEqual(id, Get<Label>("lblConsumptionID").Text);
        }

        [Fact]
        public void PayCashGivesExactChangeAndConfirmsOnlyAReadableCoveringAmount()
        {
            // The dialog is built with 99.99 due and shown so that its text-change handlers run.
            using (PayCash pay = new PayCash("99.99", true))
            {
                pay.Show();
                EditNumBox realPay = Ui.Get<EditNumBox>(pay, "nebRealPay");
                EditNumBox due = Ui.Get<EditNumBox>(pay, "nebPay");
                Button ok = Ui.Get<Button>(pay, "btnOk");
                realPay.Text = "100.00";
                // Receiving 100.00 against 99.99 gives 0.01 change; clearing the received amount
                // disables OK.
                Assert.Equal("0.01", Ui.Get<EditNumBox>(pay, "nebGiveSmall").Text);
                Assert.True(ok.Enabled);
                realPay.Text = "";
                Assert.False(ok.Enabled);

                realPay.Text = "100.00";
                // chkEdit makes the due amount editable, and an empty due also disables OK.
                Ui.Get<CheckBox>(pay, "chkEdit").Checked = true;
                due.Text = "";
                Assert.False(ok.Enabled);
                due.Text = "10";
                Assert.True(ok.Enabled);
                // With 10 due the test expects OK enabled and focus in the due box, yet F2 does
                // not close the dialog.
                Assert.True(due.Focused);
                Ui.Call(pay, "ProcessCmdKey", new Message(), Keys.F2);
                Assert.NotEqual(DialogResult.OK, pay.DialogResult);

                // With 90 due, F2 closes the dialog with OK, Pay reads back 90 and Givesmall gives
                // 100.00 minus 90, so 10.00.
                due.Text = "90";
                Ui.Call(pay, "ProcessCmdKey", new Message(), Keys.F2);
                Assert.Equal(DialogResult.OK, pay.DialogResult);
                Assert.Equal("90", pay.Pay);
                Assert.Equal("10.00", pay.Givesmall);

                // The sound thread speaks the received amount as typed, a trailing point included.
                Ui.Call(pay, "SoundPrice", "100.");
            }
        }

        [Fact]
        public void MemberCardPaymentUsesMemberPricesAndPoints()
        {
            // Member 13800000001 pays 11.25 for one 6901, 90 percent of 12.50, and the sale earns
            // 2.00 points.
            FindMemberByPhone("13800000001");
            Scan("6901");
            Assert.Equal("11.25", Get<EditNumBox>("nebAllSum").Text);
            Assert.Equal("2.00", Get<EditNumBox>("nebCurFraction").Text);
            Get<ComboBox>("cboPayWay").Text = "会员卡";
            // With the member card as pay way, the card pays the whole sum, so the cash typed here
            // is 0.
            using (Pay("0"))
            {
                Ui.Call(form, "mnuPay_Click", null, EventArgs.Empty);
            }
            // The card's cash falls by the 11.25 sum to 488.75 and its points rise by 2 to 102.
            Assert.Equal(488.75, Convert.ToDouble(Db("SELECT Cash FROM MemberCard WHERE ID = 'A001'")), 2);
            Assert.Equal(102.0, Convert.ToDouble(Db("SELECT Fraction FROM MemberCard WHERE ID = 'A001'")));
        }

        [Theory]
        [InlineData(DialogResult.Yes, 0.0, 1L)]
        [InlineData(DialogResult.No, -6.88, 1L)]
        [InlineData(DialogResult.Cancel, 5.0, 0L)]
        public void ShortCardCashAsksHowToPayTheRest(DialogResult answer, double cashAfter, long sales)
        {
            // This card holds 5.00 and the member price of one 6901 is 11.88, so the card cannot
            // cover the sale and MessageBoxCash is shown.
            FindMemberByPhone("13800000002");
            Scan("6901");
            Get<ComboBox>("cboPayWay").Text = "会员卡";
            using (Pay("10", answer))
            {
                Ui.Call(form, "mnuPay_Click", null, EventArgs.Empty);
            }
            // Yes leaves the card at 0.00, No takes the card to 5.00 minus 11.88, so -6.88, and
            // Cancel keeps the 5.00 and saves no sale.
            Assert.Equal(cashAfter, Convert.ToDouble(Db("SELECT Cash FROM MemberCard WHERE ID = 'A002'")), 2);
            Assert.Equal(sales, Db("SELECT COUNT(*) FROM Consumption"));
        }

        [Fact]
        public void LostCardIsShownButNotPricedAsMember()
        {
            // Card A002, looked up by ID, is priced at 95 percent: 11.875 per 6901 and 9.31 for
            // 6902 make 23.75 plus 9.31, so 33.06.
            Get<RadioButton>("rdbID").Checked = true;
            Get<TextBox>("txtID").Text = "A002";
            Ui.Key(form, "txtID_KeyDown", Keys.Enter);
            Scan("6901");
            Scan("6902");
            Scan("6901");
            Assert.Equal("33.06", Get<EditNumBox>("nebAllSum").Text);
            using (ModalWatcher w = new ModalWatcher())
            {
                // Looking up lost card A003 shows one message and drops member pricing, so the
                // total goes back to 34.80 and each line's discount back to 100.
                Get<TextBox>("txtID").Text = "A003";
                Ui.Key(form, "txtID_KeyDown", Keys.Enter);
                Assert.Equal(new[] { "该卡已经 挂失！" }, w.Texts);
            }
            Assert.Equal("34.80", Get<EditNumBox>("nebAllSum").Text);
            Assert.Equal("100", Mdc.Rows[0].Cells["Discount"].Value.ToString());
            Get<ComboBox>("cboPayWay").Text = "会员卡";
            using (ModalWatcher w = new ModalWatcher())
            {
                // After the lost card, paying by member card only shows one message and saves no
                // sale.
                Ui.Call(form, "mnuPay_Click", null, EventArgs.Empty);
                Assert.Single(w.Texts);
            }
            Assert.Equal(0L, Db("SELECT COUNT(*) FROM Consumption"));
        }

        [Fact]
        public void HerbalPrescriptionIsPricedWithTheFactorAndLowersStockPerDose()
        {
            // Switches to the herbal tab; each herb is looked up by ID and its per-dose count is
            // committed by its Validating handler.
            Get<TabControl>("tabSellMdc").SelectedTab = Get<TabPage>("tabMdcChsPage");
            foreach (string id in new[] { "1001", "1002" })
            {
                Get<TextBox>("txtChsID").Text = id;
                Ui.Key(form, "txtChsID_KeyDown", Keys.Enter);
                Get<TextBox>("txtSellCount").Text = "2";
                Ui.Call(form, "txtSellCount_Validating", null, new System.ComponentModel.CancelEventArgs());
            }
            // The dose count is committed the same way; 5.04 is the herbal total once the dose
            // count and the prescription box are set.
            Get<NumericUpDown>("nudAmount").Value = 3;
            Ui.Call(form, "nudAmount_Validating", null, new System.ComponentModel.CancelEventArgs());
            Get<CheckBox>("chkIsPrescribe").Checked = true;
            Assert.Equal("5.04", Get<EditNumBox>("nebChsAllSum").Text);

            using (Pay("10"))
            {
                Ui.Call(form, "mnuPay_Click", null, EventArgs.Empty);
            }
            // Stock falls by count times doses, 2 times 3, so 1000 becomes 994 and 800 becomes
            // 794.
            Assert.Equal(994L, Db("SELECT Count FROM MdcChsRoom WHERE ID = '1001'"));
            Assert.Equal(794L, Db("SELECT Count FROM MdcChsRoom WHERE ID = '1002'"));
            Assert.Equal("True", Db("SELECT IsPrescribe FROM Consumption"));
        }

        [Fact]
        public void ShiftChangeShowsTheDayTakingsAndHandsOverToTheNextCashier()
        {
            // One 6901 sale makes the day's takings 12.50 before the shift is changed.
            Scan("6901");
            using (Pay("20"))
            {
                Ui.Call(form, "mnuPay_Click", null, EventArgs.Empty);
            }
            string takings = null;
            bool cancelLogin = false;
            // Reads the takings label from the shift dialog and confirms it, then logs the next
            // cashier in as the second user unless cancelLogin is set.
            ModalWatcher shift = new ModalWatcher(delegate(Form dialog)
            {
                if (dialog is ChangeWorkFrm)
                {
                    takings = Ui.Get<Label>(dialog, "lblSum").Text;
                    return DialogResult.OK;
                }
                if (dialog is LogoutFrm && dialog.Text == "接班登陆")
                {
                    if (cancelLogin)
                    {
                        return DialogResult.Cancel;
                    }
                    Ui.Get<TextBox>(dialog, "txtUserName").Text = "li";
                    Ui.Get<TextBox>(dialog, "txtPassword").Text = "456";
                    Ui.Call(dialog, "btnOK_Click", null, EventArgs.Empty);
                }
                return null;
            });
            // Plain message boxes raised during the change are answered with OK.
            shift.MessageAnswer = DialogResult.OK;
            using (shift)
            {
                form.tmnuUserLogout_Click(null, EventArgs.Empty);
                // The handover ends with the second user current and the window cut back to that
                // user's one tab.
                Assert.Equal("合计收款：12.50", takings);
                Assert.Equal("李四", UserLogin.UserName);
                Assert.Equal(1, Get<TabControl>("tabSellMdc").TabCount);

                // A cancelled next login ends the program (Application.Exit) and disposes the window.
                // SplashFrm makes the tray icon that the exit hides; DoEvents takes the quit message.
                cancelLogin = true;
                new SplashFrm();
                form.tmnuUserLogout_Click(null, EventArgs.Empty);
                Application.DoEvents();
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void HeldSaleComesBackUnchangedAndCanBePaid()
        {
            FindMemberByPhone("13800000001");
            Scan("6901");
            Scan("6902");
            string sum = Get<EditNumBox>("nebAllSum").Text;
            // The first call holds the sale, clearing the grid and the member fields; the second
            // call brings it back with the same rows, total and member.
            Ui.Call(form, "mnuDekayPay_Click", null, EventArgs.Empty);
            Assert.Equal(0, Mdc.RowCount);
            Assert.Equal("", Get<TextBox>("txtName").Text);

            Ui.Call(form, "mnuDekayPay_Click", null, EventArgs.Empty);
            Assert.Equal(2, Mdc.RowCount);
            Assert.Equal(sum, Get<EditNumBox>("nebAllSum").Text);
            Assert.Equal("陈会员", Get<TextBox>("txtName").Text);
            using (Pay("100"))
            {
                Ui.Call(form, "mnuPay_Click", null, EventArgs.Empty);
            }
            // Paying the restored sale saves exactly one sale.
            Assert.Equal(1L, Db("SELECT COUNT(*) FROM Consumption"));
        }
    }
}
