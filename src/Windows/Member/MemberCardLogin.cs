/*
 * Creates a new member card from the form's fields. Save trims and checks the card number, name
 * and identity card, refuses a number or identity card already in use, then inserts the card. It
 * returns a message on refusal and null on success. OK hands Save to MemberCardLog.SaveAndClose,
 * and Escape closes the form through MemberCardLog.CloseOnEscape.
 */
using System;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;

namespace CalmeVik.GBMMS.Windows.Member
{
    /// <summary>
    /// 会员申请窗体：新建会员卡（状态正常）
    /// </summary>
    public partial class MemberCardLogin : Form
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MemberCardLogin()
        {
            InitializeComponent();
            // Selects the first entry, so the sex that Save reads is never empty.
            this.cboSex.SelectedIndex = 0;
        }

        #region 保存
        /// <summary>
        /// 保存新卡；卡号、姓名、身份证号为空或卡号、身份证号已被使用时返回提示。生日为空时记为 1900-01-01
        /// </summary>
        private string Save()
        {
            string id = this.txtID.Text.Trim();
            string name = this.txtName.Text.Trim();
            string identityCard = this.txtIdentityCard.Text.Trim();
            // Each field is trimmed first, so a name of only spaces counts as empty.
            if (id == "" || name == "" || identityCard == "")
            {
                return "卡号、姓名和身份证号不能为空！";
            }
            if (MemberCardFCD.IsUsed(id, identityCard))
            {
                return "该卡号或身份证号已被使用！";
            }
            string birthday = this.txtBirthday.Text.Trim();
            // The birthday text is passed on unchecked, and an empty one becomes 1900-01-01.
            MemberCardFCD.Insert(id, name, this.cboSex.Text, birthday == "" ? "1900-01-01" : birthday, identityCard,
                this.txtPhone.Text.Trim(), this.nebDiscount.Value, this.nebCash.Value);
            return null;
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 确定
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            MemberCardLog.SaveAndClose(this, Save);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return MemberCardLog.CloseOnEscape(this, keyData) || base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}
