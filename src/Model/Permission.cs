/*
 * Turns the right names from UserLogin.GetRights into boolean flags for the sales, member-card and
 * stock screens; a flag is true only when its exact name is in the list.
 */
using System.Collections.Generic;

namespace CalmeVik.GBMMS.Model
{
    /// <summary>
    /// 成药或中药的销售权限，权限名称为 “成药” 或 “中药” 加操作名
    /// </summary>
    public class MdcSellPermission
    {
        public bool Sell;
        public bool Find;
        public bool ScarpsMdc;
        public bool Discount;
        public bool ReturnMdc;
        public bool EditPrice;
        public bool EditFraction;

        /// <param name="rights">操作员的权限名称</param>
        /// <param name="kind">成药 / 中药</param>
        public MdcSellPermission(IList<string> rights, string kind)
        {
            // Each name is the kind followed by an operation: kind "中药" checks for "中药销售", "中药查询"
            // and so on, with exact, case-sensitive Contains matching.
            Sell = rights.Contains(kind + "销售");
            Find = rights.Contains(kind + "查询");
            ScarpsMdc = rights.Contains(kind + "报损");
            Discount = rights.Contains(kind + "打折");
            ReturnMdc = rights.Contains(kind + "退销");
            EditPrice = rights.Contains(kind + "改价");
            EditFraction = rights.Contains(kind + "改积分");
        }
    }

    /// <summary>
    /// 会员卡操作权限
    /// </summary>
    public class MemberPermission
    {
        public bool Login;
        public bool Fill;
        public bool Lost;
        public bool Effective;
        public bool Logout;
        public bool ReturnMoney;

        public MemberPermission(IList<string> rights)
        {
            // Member rights use fixed names with no kind prefix.
            Login = rights.Contains("会员申请");
            Fill = rights.Contains("会员充值");
            Lost = rights.Contains("会员挂失");
            Effective = rights.Contains("会员启用");
            Logout = rights.Contains("会员注销");
            ReturnMoney = rights.Contains("会员积分返现");
        }
    }

    /// <summary>
    /// 库存查看权限（进价、售价）
    /// </summary>
    public class MdcRoomPermission
    {
        public bool ViewInPrice;
        public bool ViewOutPrice;

        /// <summary>
        /// Both flags stay false, so neither price is shown.
        /// </summary>
        public MdcRoomPermission()
        {
        }

        public MdcRoomPermission(bool all)
        {
            // A single flag grants or denies both prices at once.
            ViewInPrice = ViewOutPrice = all;
        }
    }
}
