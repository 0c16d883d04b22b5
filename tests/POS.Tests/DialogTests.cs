/*
 * Tests the sale window's small dialogs against a freshly created test database. Message boxes are
 * caught by ModalWatcher, whose Texts list keeps their messages in order. Each dialog's private OK
 * handler is invoked by name through Ui.Call, and the tests then check DialogResult and the
 * database rows.
 */
using System;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;
using CalmeVik.GBMMS.Windows.BaseCommon;
using CalmeVik.GBMMS.Windows.Login;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The sale window's small dialogs: prescription, password, shift change, discount.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Converts the first scalar of a COUNT query to an int.
        /// </summary>
        private static int Count(string sql, params object[] args)
        {
            return Convert.ToInt32(TestDb.Scalar(sql, args));
        }

        [Fact]
        public void RegisterPrescribe_RefusesEmptyPatient_SavesSaleWithLines_OrTypedSaleWithout()
        {
            TestDb.Create();
            DataGridView sale = new DataGridView();
            // Without this, the grid would carry an extra empty new-row line that the dialog could
            // read as a third sale line.
            sale.AllowUserToAddRows = false;
            sale.Columns.Add("BarCode", "条形码");
            sale.Columns.Add("Name", "药品名称");
            sale.Columns.Add("SellCount", "数量");
            sale.Rows.Add("6901", "感冒灵颗粒", 2f);
            sale.Rows.Add("6902", "阿莫西林胶囊", 1f);

            // Opened for sale M0001 with the sale grid, so its two lines should become the
            // prescription's detail rows.
            RegisterPrescribeFrm frm = new RegisterPrescribeFrm("M0001", "0", sale);
            using (ModalWatcher w = new ModalWatcher())
            {
                // The first OK has no patient name, so one refusal is shown, the dialog stays open
                // and no prescription is written.
                Ui.Call(frm, "btnOk_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "请输入患者姓名！" }, w.Texts);
                Assert.Equal(DialogResult.None, frm.DialogResult);
                Assert.Equal(0, Count("SELECT COUNT(*) FROM Prescription"));

                Ui.Get<TextBox>(frm, "txtPatientName").Text = "王病人";
                Ui.Get<NumericUpDown>(frm, "nudAge").Value = 40;
                Ui.Get<TextBox>(frm, "txtDoctor").Text = "李医生";
                Ui.Call(frm, "btnOk_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, frm.DialogResult);

                // The parameterless form gets its consumption ID typed in and has no sale grid, so
                // its prescription is saved without detail lines.
                RegisterPrescribeFrm typed = new RegisterPrescribeFrm();
                Ui.Get<TextBox>(typed, "txtConsumptionID").Text = "M0002";
                Ui.Get<TextBox>(typed, "txtPatientName").Text = "赵病人";
                Ui.Call(typed, "btnOk_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, typed.DialogResult);
                // Only the first refusal was raised across both forms.
                Assert.Single(w.Texts);
            }

            // Sex and Worker were never typed; they come from the form's default selection and the
            // logged-in user.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM Prescription WHERE ConsumptionID = 'M0001' AND PatientName = '王病人' AND Sex = '男' AND Age = 40 AND Doctor = '李医生' AND Worker = '张三'"));
            Assert.Equal(2, Count("SELECT COUNT(*) FROM PrescriptionDetail d JOIN Prescription p ON p.ID = d.PrescriptionID WHERE p.ConsumptionID = 'M0001' AND ((d.ItemID = '6901' AND d.SellCount = 2) OR (d.ItemID = '6902' AND d.SellCount = 1))"));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM PrescriptionDetail d JOIN Prescription p ON p.ID = d.PrescriptionID WHERE p.ConsumptionID = 'M0002' AND p.PatientName = '赵病人'"));
            // One prescription for each successful OK.
            Assert.Equal(2, Count("SELECT COUNT(*) FROM Prescription"));
        }

        [Fact]
        public void EditPassword_RefusesWrongOldOrDifferingNew_ThenChangesIt()
        {
            TestDb.Create();
            EditPasswordFrm frm = new EditPasswordFrm(UserLogin.UserID);
            // Fills all three password boxes and presses OK on the same form each time.
            Action<string, string, string> submit = delegate(string old, string password, string repeat)
            {
                Ui.Get<TextBox>(frm, "txtOldPassword").Text = old;
                Ui.Get<TextBox>(frm, "txtNewPassword").Text = password;
                Ui.Get<TextBox>(frm, "txtRepeatPassword").Text = repeat;
                Ui.Call(frm, "btnOk_Click", null, EventArgs.Empty);
            };
            using (ModalWatcher w = new ModalWatcher())
            {
                submit("000", "789", "789");
                submit("123", "789", "780");
                // A wrong old password and then mismatched new passwords are refused in that
                // order, and the stored password is still the old one.
                Assert.Equal(new[] { "原密码错误！", "两次输入的新密码不一致！" }, w.Texts);
                Assert.Equal(DialogResult.None, frm.DialogResult);
                Assert.Equal("123", TestDb.Scalar("SELECT Password FROM Users WHERE LoginName = 'zhang'"));

                submit("123", "789", "789");
            }
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            // The changed password now logs in.
            Assert.True(UserLogin.Login("zhang", "789"));
        }

        [Fact]
        public void ChangeWork_ShowsCashierAndTakings_AndAnswersItsButtons()
        {
            TestDb.Create();
            foreach (string button in new[] { "btnOk", "btnCancel" })
            {
                // A fresh form for each button, with medicine takings of 12.5 and herbal takings
                // of 3. The labels show two decimals and their sum, 15.50.
                ChangeWorkFrm frm = new ChangeWorkFrm(12.5f, 3f);
                Assert.Equal("收银员：张三", Ui.Get<Label>(frm, "lblUserName").Text);
                Assert.Equal("成药收款：12.50", Ui.Get<Label>(frm, "lblMdcPay").Text);
                Assert.Equal("中药收款：3.00", Ui.Get<Label>(frm, "lblMdcChsPay").Text);
                Assert.Equal("合计收款：15.50", Ui.Get<Label>(frm, "lblSum").Text);

                DialogResult result;
                // The watcher's callback presses the button once the modal dialog is up, so
                // ShowDialog returns that button's result.
                using (new ModalWatcher(f => { Ui.Get<Button>(f, button).PerformClick(); return null; }))
                {
                    result = frm.ShowDialog();
                }
                Assert.Equal(button == "btnOk" ? DialogResult.OK : DialogResult.Cancel, result);
            }
        }

        [Fact]
        public void SellDiscount_AllRowsMeansTheOpenList_AndStartsAt100WithoutDiscount()
        {
            TestDb.Create();
            // A starting discount of 0 is shown as 100, meaning no discount.
            SellDiscountFrm mdc = new SellDiscountFrm(true, 0);
            Assert.Equal("100", Ui.Get<TextBox>(mdc, "nebDiscount").Text);
            Ui.Get<RadioButton>(mdc, "rdoAll").Checked = true;
            Ui.Get<TextBox>(mdc, "nebDiscount").Text = "90";
            Ui.Call(mdc, "btnOk_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, mdc.DialogResult);
            // For the medicine list, "all rows" gives DiscountType 1; for the herbal list it gives
            // 2.
            Assert.Equal(1, mdc.DiscountType);
            Assert.Equal(90, mdc.DiscountValue);

            // Here the starting discount is 95, and OK without editing keeps 95 as the value.
            SellDiscountFrm chs = new SellDiscountFrm(false, 95);
            Assert.Equal("全部中药", Ui.Get<RadioButton>(chs, "rdoAll").Text);
            Ui.Get<RadioButton>(chs, "rdoAll").Checked = true;
            Ui.Call(chs, "btnOk_Click", null, EventArgs.Empty);
            Assert.Equal(2, chs.DiscountType);
            Assert.Equal(95, chs.DiscountValue);
            Assert.False(chs.IsMdc);
        }

        [Fact]
        public void SellDiscount_RefusesBelowMinimumOrAbove100()
        {
            TestDb.Create();
            // Starts at 90; both refused inputs leave DiscountValue at that starting value.
            SellDiscountFrm frm = new SellDiscountFrm(true, 90);
            using (ModalWatcher w = new ModalWatcher())
            {
                // 79 is below the minimum discount of 80 named in the message, and 101 is above
                // 100.
                foreach (string value in new[] { "79", "101" })
                {
                    Ui.Get<TextBox>(frm, "nebDiscount").Text = value;
                    Ui.Call(frm, "btnOk_Click", null, EventArgs.Empty);
                    Assert.Equal(DialogResult.None, frm.DialogResult);
                }
                Assert.Equal(new[] { "折扣不能低于最低折扣 80！", "折扣必须在 1 到 100 之间！" }, w.Texts);
            }
            Assert.Equal(90, frm.DiscountValue);
        }
    }
}
