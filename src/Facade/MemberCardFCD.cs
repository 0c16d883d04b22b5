/*
 * Applies member card changes, pairing each one with a MemberCardLog row inside one DbHelper
 * transaction through Save. IsUsed is the duplicate check before Insert. Decimal amounts are bound
 * as double, and the log records the kind, the amounts, UserLogin.UserName and the time.
 */
using System;
using CalmeVik.GBMMS.Facade.SqlHelper;

namespace CalmeVik.GBMMS.Facade
{
    /// <summary>
    /// 会员卡的申请、充值、挂失、启用、注销和积分返现；每次修改都与一条会员卡日志在同一事务中保存
    /// </summary>
    public static class MemberCardFCD
    {
        #region 会员申请
        /// <summary>
        /// 卡号或身份证号是否已被使用
        /// </summary>
        public static bool IsUsed(string id, string identityCard)
        {
            // A match on either column counts, so a clash on the card number alone or the identity
            // number alone returns true.
            return Convert.ToInt32(DbHelper.Scalar("SELECT COUNT(*) FROM MemberCard WHERE ID = @id OR IdentityCard = @identity",
                "@id", id, "@identity", identityCard)) > 0;
        }

        /// <summary>
        /// 新建会员卡（状态正常），开卡金额记入日志
        /// </summary>
        public static void Insert(string id, string name, string sex, string birthday, string identityCard, string phone, decimal discount, decimal cash)
        {
            // The shared @cash parameter puts the opening amount both on the card and in the log
            // row, and points start at 0 in both.
            Save(id, "会员申请", cash, 0,
                "INSERT INTO MemberCard (ID, Name, Sex, Birthday, IdentityCard, Phone, CardState, Cash, Fraction, Discount)"
                + " VALUES (@id, @name, @sex, @birthday, @identity, @phone, '正常', @cash, 0, @discount)",
                "@name", name, "@sex", sex, "@birthday", birthday, "@identity", identityCard, "@phone", phone, "@discount", (double)discount);
        }
        #endregion

        #region 卡内余额、积分、状态
        /// <summary>
        /// 卡内余额加上 cash，积分减去 fraction（充值：fraction 为 0；积分返现：cash 为积分折算的金额）
        /// </summary>
        public static void AddCash(string id, string kind, decimal cash, decimal fraction)
        {
            // Example: a top-up passes cash 50 and fraction 0; a points cash-back passes, say,
            // cash 10 and fraction 200, which adds 10 to Cash and takes 200 from Fraction.
            Save(id, kind, cash, fraction, "UPDATE MemberCard SET Cash = Cash + @cash, Fraction = Fraction - @fraction WHERE ID = @id");
        }

        /// <summary>
        /// 修改卡的状态（挂失、正常、注销）
        /// </summary>
        public static void SetState(string id, string kind, string state)
        {
            Save(id, kind, 0, 0, "UPDATE MemberCard SET CardState = @state WHERE ID = @id", "@state", state);
        }

        /// <summary>
        /// 在一个事务中执行对会员卡的修改并写入日志；语句可用 @id、@cash、@fraction 及 args 中的参数
        /// </summary>
        private static void Save(string id, string kind, decimal cash, decimal fraction, string sql, params object[] args)
        {
            // The common parameters come first and args are appended after them, so both the
            // change and the log insert can use @id, @kind, @cash, @fraction, @worker and @date.
            object[] values = { "@id", id, "@kind", kind, "@cash", (double)cash, "@fraction", (double)fraction,
                "@worker", UserLogin.UserName, "@date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
            Array.Resize(ref values, values.Length + args.Length);
            args.CopyTo(values, values.Length - args.Length);

            DbHelper.InTransaction(delegate
            {
                // The card change runs before the log insert; if either throws, InTransaction
                // rolls both back.
                DbHelper.Execute(sql, values);
                DbHelper.Execute("INSERT INTO MemberCardLog (CardID, Kind, Cash, Fraction, Worker, LogDate) VALUES (@id, @kind, @cash, @fraction, @worker, @date)", values);
            });
        }
        #endregion
    }
}
