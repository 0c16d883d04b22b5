/*
 * Tests the member-card dialogs against a freshly created test database, one form per scenario.
 * Row joins a whole row into one "|"-separated string with SQL concatenation, so a single
 * comparison checks many columns. Ok presses a form's OK handler, and ModalWatcher gathers the
 * refusal messages in order.
 */
using System;
using System.Windows.Forms;
using CalmeVik.GBMMS.Ctrl;
using CalmeVik.GBMMS.Windows.Member;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The member-card dialogs of the 会员 menu: new card, fill, loss / reactivation / cancellation, points cash-back.
    /// </summary>
    public class MemberTests
    {
        /// <summary>
        /// Identity card of the seeded card A001.
        /// </summary>
        private const string A001 = "500101198005200021";

        private static string Row(string sql, params object[] args)
        {
            // Numbers come back as text, so real columns read like 300.0.
            return Convert.ToString(TestDb.Scalar(sql, args));
        }

        private static void Ok(Form frm)
        {
            Ui.Call(frm, "btnOk_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void Login_SavesNewCardInNormalState_WithOpeningLog()
        {
            TestDb.Create();
            MemberCardLogin frm = new MemberCardLogin();
            Ui.Get<TextBox>(frm, "txtID").Text = "B001";
            Ui.Get<TextBox>(frm, "txtName").Text = "吴会员";
            // Index 1 is the entry saved as 女 in the expected row.
            Ui.Get<ComboBox>(frm, "cboSex").SelectedIndex = 1;
            Ui.Get<TextBox>(frm, "txtIdentityCard").Text = "500101200001010041";
            Ui.Get<TextBox>(frm, "txtPhone").Text = "13800000009";
            Ui.Get<EditNumBox>(frm, "nebDiscount").Text = "95";
            Ui.Get<EditNumBox>(frm, "nebCash").Text = "300";
            Ok(frm);

            Assert.Equal(DialogResult.OK, frm.DialogResult);
            // The birthday was left empty, so it is stored as 1900-01-01; a new card starts normal
            // with 0 points.
            Assert.Equal("吴会员|女|1900-01-01|500101200001010041|13800000009|正常|300.0|0.0|95.0",
                Row("SELECT Name||'|'||Sex||'|'||Birthday||'|'||IdentityCard||'|'||Phone||'|'||CardState||'|'||Cash||'|'||Fraction||'|'||Discount FROM MemberCard WHERE ID = 'B001'"));
            // Opening the card writes one log row holding the opening cash.
            Assert.Equal("会员申请|300.0|0.0|张三", Row("SELECT Kind||'|'||Cash||'|'||Fraction||'|'||Worker FROM MemberCardLog WHERE CardID = 'B001'"));
        }

        [Fact]
        public void Fill_LooksUpByIdentityCardFirst_ThenAddsAmountToCash()
        {
            TestDb.Create();
            MemberCardFill frm = new MemberCardFill();
            Ui.Get<TextBox>(frm, "txtIdentityCard").Text = A001;
            // With no amount yet, the first OK only looks up the member by identity card and shows
            // the card in lblMember.
            Ok(frm);
            Assert.Equal("卡号：A001　　姓名：陈会员\r\n状态：正常　　余额：500.00　　积分：100", Ui.Get<Label>(frm, "lblMember").Text);

            Ui.Get<EditNumBox>(frm, "nebValue").Text = "50.5";
            // The second OK saves: 500 + 50.5 = 550.5 in cash, with the points unchanged.
            Ok(frm);

            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("550.5|100.0", Row("SELECT Cash||'|'||Fraction FROM MemberCard WHERE ID = 'A001'"));
            Assert.Equal("充值|50.5|0.0|张三", Row("SELECT Kind||'|'||Cash||'|'||Fraction||'|'||Worker FROM MemberCardLog WHERE CardID = 'A001'"));
        }

        [Fact]
        public void CardLog_SetsStateOfItsType_TitledByType()
        {
            TestDb.Create();
            // Each case gives the form type, the identity card, the expected card, the word used
            // in the title, button and log kind, and the resulting state.
            var cases = new[]
            {
                Tuple.Create(MemberCardLog.FormType.Lost, "500101198005200021", "A001", "挂失", "挂失"),
                Tuple.Create(MemberCardLog.FormType.Effective, "500101199009090031", "A003", "启用", "正常"),
                Tuple.Create(MemberCardLog.FormType.Logout, "500101197501010011", "A002", "注销", "注销"),
            };
            foreach (var c in cases)
            {
                MemberCardLog frm = new MemberCardLog(c.Item1, c.Item2);
                Assert.Equal("会员" + c.Item4, frm.Text);
                Assert.Equal(c.Item4, Ui.Get<Button>(frm, "btnOk").Text);
                Assert.Contains("卡号：" + c.Item3, Ui.Get<Label>(frm, "lblMember").Text);
                Ok(frm);

                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal(c.Item5, Row("SELECT CardState FROM MemberCard WHERE ID = @id", "@id", c.Item3));
                // State changes log no cash or points.
                Assert.Equal(c.Item4 + "|0.0|0.0", Row("SELECT Kind||'|'||Cash||'|'||Fraction FROM MemberCardLog WHERE CardID = @id", "@id", c.Item3));
            }
        }

        [Fact]
        public void ReturnMoney_TurnsPointsIntoCashAtTheSettingsRate()
        {
            TestDb.Create();
            // The rate is changed in the database before the form is opened, so the save uses
            // 0.05.
            TestDb.Scalar("UPDATE SysDisposition SET FractionRate = 0.05");
            ReturnMoneyFrm frm = new ReturnMoneyFrm(A001);
            Ui.Get<EditNumBox>(frm, "nebValue").Text = "60";
            Ok(frm);

            Assert.Equal(DialogResult.OK, frm.DialogResult);
            // Rounded because 60 × 0.05 is a float product; 500 + 3 gives 503 and 100 − 60 gives
            // 40.
            Assert.Equal("503.0|40.0", Row("SELECT round(Cash, 2)||'|'||Fraction FROM MemberCard WHERE ID = 'A001'"));
            Assert.Equal("积分返现|3.0|60.0", Row("SELECT Kind||'|'||round(Cash, 2)||'|'||Fraction FROM MemberCardLog WHERE CardID = 'A001'"));
        }

        [Fact]
        public void Refusals_KeepTheDialogOpen_AndChangeNothing()
        {
            TestDb.Create();
            // One watcher collects every refusal from all four forms, in order.
            using (ModalWatcher w = new ModalWatcher())
            {
                MemberCardLogin login = new MemberCardLogin();
                Action<string, string, string> apply = delegate(string id, string name, string identityCard)
                {
                    Ui.Get<TextBox>(login, "txtID").Text = id;
                    Ui.Get<TextBox>(login, "txtName").Text = name;
                    Ui.Get<TextBox>(login, "txtIdentityCard").Text = identityCard;
                    Ok(login);
                };
                // First an all-space name, then the taken card number A001, then A001's identity
                // card.
                apply("B001", " ", "500101200001010041");
                apply("A001", "吴会员", "500101200001010041");
                apply("B001", "吴会员", A001);
                Assert.Equal(DialogResult.None, login.DialogResult);

                // Two not-found messages precede the amount refusal, although OK is pressed only
                // once with 000. Opening with 000 therefore already reports it; the OK with A001
                // only shows the member, and the next OK refuses the zero amount.
                MemberCardFill fill = new MemberCardFill("000");
                Ok(fill);
                Ui.Get<TextBox>(fill, "txtIdentityCard").Text = A001;
                Ok(fill);
                Ok(fill);
                Assert.Equal(DialogResult.None, fill.DialogResult);

                // The seeded card A003 is already lost, so losing it again is refused.
                MemberCardLog lost = new MemberCardLog(MemberCardLog.FormType.Lost, "500101199009090031");
                Ok(lost);
                Assert.Equal(DialogResult.None, lost.DialogResult);

                ReturnMoneyFrm back = new ReturnMoneyFrm(A001);
                // OK with no value is refused; then 100.5 exceeds the card's 100 points.
                Ok(back);
                Ui.Get<EditNumBox>(back, "nebValue").Text = "100.5";
                Ok(back);
                Assert.Equal(DialogResult.None, back.DialogResult);

                Assert.Equal(new[]
                {
                    "卡号、姓名和身份证号不能为空！", "该卡号或身份证号已被使用！", "该卡号或身份证号已被使用！",
                    "未找到该会员！", "未找到该会员！", "充值金额必须大于0！",
                    "该卡已是挂失状态！",
                    "返现积分必须大于0！", "返现积分不能超过卡内积分！",
                }, w.Texts);

                Message msg = new Message();
                // Escape routed through ProcessCmdKey closes the dialog and disposes it.
                Ui.Call(back, "ProcessCmdKey", msg, Keys.Escape);
                Assert.True(back.IsDisposed);
            }
            // Every refusal left the cards as seeded: 3 cards, 705 cash, 150 points, A003 still
            // lost, and no log rows.
            Assert.Equal("3|705.0|150.0|挂失", Row("SELECT COUNT(*)||'|'||SUM(Cash)||'|'||SUM(Fraction)||'|'||(SELECT CardState FROM MemberCard WHERE ID = 'A003') FROM MemberCard"));
            Assert.Equal("0", Row("SELECT COUNT(*) FROM MemberCardLog"));
        }
    }
}
