/*
 * Member top-up dialog built on MemberCardLog. It gives "充值" as the log kind and an amount
 * caption, so the amount box stays, and it overrides Save to add the amount to the card through
 * MemberCardFCD.AddCash.
 */
using System.Data;
using CalmeVik.GBMMS.Facade;

namespace CalmeVik.GBMMS.Windows.Member
{
    /// <summary>
    /// 会员充值窗体：充值金额加入卡内余额
    /// </summary>
    public partial class MemberCardFill : MemberCardLog
    {
        /// <summary>
        /// 先输入身份证号查询会员
        /// </summary>
        public MemberCardFill()
            : this(null)
        {
        }

        /// <summary>
        /// 打开时显示该会员
        /// </summary>
        /// <param name="identityCard">会员的身份证号</param>
        public MemberCardFill(string identityCard)
            : base("充值", "充值金额", identityCard)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 充值
        /// </summary>
        protected override string Save(DataRow member, decimal cash)
        {
            // The base only calls Save with cash above 0; returning null tells SaveAndClose to
            // close with OK.
            MemberCardFCD.AddCash(member["ID"].ToString(), kind, cash, 0);
            return null;
        }
    }
}
