/*
 * Cash-back dialog built on MemberCardLog, which supplies the title, the value caption and the
 * optional identity-card lookup. Save adds the points times SysDispositionFCD.FractionRate to the
 * card's cash and removes those points. With a rate of 0.05, returning 60 of 100 points adds 3.00
 * and leaves 40.
 */
using System;
using System.Data;
using CalmeVik.GBMMS.Facade;

namespace CalmeVik.GBMMS.Windows.Member
{
    /// <summary>
    /// 积分返现窗体：按系统设定的比例把积分折成现金加入卡内余额，并减去这些积分
    /// </summary>
    public partial class ReturnMoneyFrm : MemberCardLog
    {
        /// <summary>
        /// 先输入身份证号查询会员
        /// </summary>
        public ReturnMoneyFrm()
            : this(null)
        {
        }

        /// <summary>
        /// 打开时显示该会员
        /// </summary>
        /// <param name="identityCard">会员的身份证号</param>
        public ReturnMoneyFrm(string identityCard)
            : base("积分返现", "返现积分", identityCard)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 返现，积分不能超过卡内积分
        /// </summary>
        protected override string Save(DataRow member, decimal fraction)
        {
            // Spending exactly the card's points is allowed; only more is refused, and nothing is
            // written.
            if (fraction > Convert.ToDecimal(member["Fraction"]))
            {
                return "返现积分不能超过卡内积分！";
            }
            MemberCardFCD.AddCash(member["ID"].ToString(), kind, fraction * (decimal)SysDispositionFCD.FractionRate, fraction);
            return null;
        }
    }
}
