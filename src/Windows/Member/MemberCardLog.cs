/*
 * Dialog that finds a member card by ID-card number and applies one operation to it, passing the
 * kind as the log text. The constructors set the kind, and for lost, enable and cancel also the
 * target state; they can drop the amount box, and they look up a preset ID number at once. OK
 * first runs LookUp when no member is loaded or the ID text has changed. Otherwise it passes the
 * loaded row and amount to the virtual Save through SaveAndClose, which shows any refusal or
 * closes with OK. Derived forms override Save.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;
using CalmeVik.GBMMS.Facade.POS;

namespace CalmeVik.GBMMS.Windows.Member
{
    /// <summary>
    /// 会员卡挂失、启用、注销窗体，也是充值、积分返现窗体的基类：
    /// 按身份证号查询会员并显示卡的信息，确定后保存并写入会员卡日志
    /// </summary>
    public partial class MemberCardLog : Form
    {
        /// <summary>
        /// 窗体类型
        /// </summary>
        public enum FormType
        {
            /// <summary>挂失</summary>
            Lost,
            /// <summary>启用</summary>
            Effective,
            /// <summary>注销</summary>
            Logout
        }

        #region 数据
        /// <summary>
        /// 各类型的日志种类（按 FormType 的顺序）
        /// </summary>
        private static readonly string[] Kinds = { "挂失", "启用", "注销" };

        /// <summary>
        /// 各类型保存后的卡状态（按 FormType 的顺序）
        /// </summary>
        private static readonly string[] States = { "挂失", "正常", "注销" };

        /// <summary>
        /// 日志种类，也是窗体标题和确定按钮的文字
        /// </summary>
        protected readonly string kind;

        /// <summary>
        /// 保存后的卡状态（挂失、启用、注销窗体）
        /// </summary>
        private readonly string state;

        /// <summary>
        /// 查询到的会员，未查询到时为 null
        /// </summary>
        private DataRow member;
        #endregion

        #region 构造函数
        /// <summary>
        /// 先输入身份证号查询会员
        /// </summary>
        /// <param name="type">挂失、启用或注销</param>
        public MemberCardLog(FormType type)
            : this(type, null)
        {
        }

        /// <summary>
        /// 打开时显示该会员
        /// </summary>
        /// <param name="type">挂失、启用或注销</param>
        /// <param name="identityCard">会员的身份证号</param>
        public MemberCardLog(FormType type, string identityCard)
            : this(Kinds[(int)type], null, identityCard)
        {
            // Kinds and States are indexed by enum order, e.g. Effective (1) gives kind "启用" and
            // state "正常". state is set only here, so forms made through the protected constructor
            // keep it null and use their own Save.
            state = States[(int)type];
        }

        /// <summary>
        /// 派生窗体的构造函数
        /// </summary>
        /// <param name="kind">日志种类，也是窗体标题和确定按钮的文字</param>
        /// <param name="valueCaption">数额输入框的标题，为 null 时没有数额输入框</param>
        /// <param name="identityCard">会员的身份证号，为 null 时先输入身份证号查询</param>
        protected MemberCardLog(string kind, string valueCaption, string identityCard)
        {
            InitializeComponent();
            this.kind = kind;
            // The title is "会员" plus the kind, e.g. "会员充值".
            this.Text = "会员" + kind;
            this.btnOk.Text = kind;
            if (valueCaption == null)
            {
                // The controls are removed, not hidden: LookUp and btnOk_Click test
                // nebValue.Parent == this to tell whether an amount is asked for. The buttons are
                // anchored to the bottom, so they move up with the 30-pixel smaller height.
                this.Controls.Remove(this.lblValue);
                this.Controls.Remove(this.nebValue);
                this.Height -= 30;
            }
            else
            {
                this.lblValue.Text = valueCaption;
            }
            if (identityCard != null)
            {
                this.txtIdentityCard.Text = identityCard;
                // This runs in the constructor, so a not-found message appears before the dialog
                // is shown.
                LookUp();
            }
        }
        #endregion

        #region 查询、保存
        /// <summary>
        /// 按身份证号查询会员并显示卡号、姓名、状态、余额和积分
        /// </summary>
        private void LookUp()
        {
            try
            {
                DataTable dtResult = new SellMedicineFCD().GetMemberCardByIdentity(this.txtIdentityCard.Text.Trim());
                // Only the first matching row is used; a miss leaves member null, so the next OK
                // looks up again.
                member = dtResult.Rows.Count > 0 ? dtResult.Rows[0] : null;
                if (member == null)
                {
                    this.lblMember.Text = "";
                    MessageBox.Show("未找到该会员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Cash is shown with two decimals, e.g. 12.5 as 12.50.
                this.lblMember.Text = string.Format("卡号：{0}　　姓名：{1}\r\n状态：{2}　　余额：{3:0.00}　　积分：{4}",
                    member["ID"], member["Name"], member["CardState"], member["Cash"], member["Fraction"]);
                // Focus goes to the amount box if there is one, else to OK, so the next Enter
                // (AcceptButton) saves.
                this.ActiveControl = this.nebValue.Parent == this ? (Control)this.nebValue : this.btnOk;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 保存对会员卡的操作并写日志；不能保存时返回提示（数额不大于 0 时不会调用）。这里修改卡的状态，已是该状态时不保存
        /// </summary>
        /// <param name="member">查询到的会员</param>
        /// <param name="value">输入的数额</param>
        protected virtual string Save(DataRow member, decimal value)
        {
            // e.g. the lost form on a card already "挂失" refuses and writes nothing.
            if (member["CardState"].ToString() == state)
            {
                return "该卡已是" + state + "状态！";
            }
            MemberCardFCD.SetState(member["ID"].ToString(), kind, state);
            return null;
        }

        /// <summary>
        /// 执行保存：不能保存时提示并留在窗体上，保存后以 OK 关闭窗体
        /// </summary>
        /// <param name="form">窗体</param>
        /// <param name="save">保存，返回不能保存的提示或 null</param>
        internal static void SaveAndClose(Form form, Func<string> save)
        {
            try
            {
                // save runs inside the try, so an exception from checking or storing shows a
                // message and leaves the form open.
                string refusal = save();
                if (refusal != null)
                {
                    MessageBox.Show(refusal, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // DialogResult is set before Close, so the caller sees OK.
                form.DialogResult = DialogResult.OK;
                form.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 按 Esc 时关闭窗体
        /// </summary>
        /// <returns>是否处理了该键</returns>
        internal static bool CloseOnEscape(Form form, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                form.Close();
                return true;
            }
            return false;
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 确定（回车）：还未查询或改了身份证号时先查询该会员，否则保存
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // If the ID text was edited after a lookup, this press looks up again instead of
            // saving, so Save never gets a row that differs from the box.
            if (member == null || member["IdentityCard"].ToString() != this.txtIdentityCard.Text.Trim())
            {
                LookUp();
                return;
            }
            SaveAndClose(this, delegate
            {
                // The amount is checked only when the box is on the form, e.g. 0 on the top-up
                // form gives "充值金额必须大于0！".
                if (this.nebValue.Parent == this && this.nebValue.Value <= 0)
                {
                    return this.lblValue.Text + "必须大于0！";
                }
                return Save(member, this.nebValue.Value);
            });
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form; all other keys go to the base handling.
            return CloseOnEscape(this, keyData) || base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}
