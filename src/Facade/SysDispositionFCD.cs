/*
 * Reads system settings from the first row of SysDisposition, running one scalar query on every
 * property access, so nothing is cached and changes show up on the next read.
 */
using System;
using CalmeVik.GBMMS.Facade.SqlHelper;

namespace CalmeVik.GBMMS.Facade
{
    /// <summary>
    /// 系统参数（SysDisposition 表的唯一一行）
    /// </summary>
    public static class SysDispositionFCD
    {
        /// <summary>
        /// 是否在收款时修改应付总价打折（此时不用销售打折菜单）
        /// </summary>
        public static bool IsPayDiscount
        {
            // bool.Parse accepts only "True" or "False", ignoring case; a NULL column becomes an
            // empty string and throws.
            get { return bool.Parse(Get("IsPayDiscount").ToString()); }
        }

        /// <summary>
        /// 允许的最低折扣（百分比）
        /// </summary>
        public static float MinDiscount
        {
            get { return Convert.ToSingle(Get("MinDiscount")); }
        }

        /// <summary>
        /// 中药处方价格系数
        /// </summary>
        public static float MdcChsDoctor
        {
            get { return Convert.ToSingle(Get("MdcChsDoctor")); }
        }

        /// <summary>
        /// 积分返现比例：1 积分返现的金额
        /// </summary>
        public static float FractionRate
        {
            get { return Convert.ToSingle(Get("FractionRate")); }
        }

        private static object Get(string column)
        {
            // The column name is concatenated into the SQL, and only the fixed names passed by
            // these properties reach it. With no row, Scalar returns null: the float properties
            // then read 0 through Convert.ToSingle, while IsPayDiscount throws.
            return DbHelper.Scalar("SELECT " + column + " FROM SysDisposition LIMIT 1");
        }
    }
}
