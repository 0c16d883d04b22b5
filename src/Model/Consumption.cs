using System;

namespace CalmeVik.GBMMS.Model
{
    /// <summary>
    /// 销售单
    /// </summary>
    public class Consumption
    {
        /// <summary>
        /// 销售单号
        /// </summary>
        public string ID;

        /// <summary>
        /// 成药为明细行数，中药为剂数
        /// </summary>
        public short Amount;

        /// <summary>
        /// 成本
        /// </summary>
        public float Cost;

        /// <summary>
        /// 销售日期
        /// </summary>
        public DateTime PayDate;

        /// <summary>
        /// 实收金额
        /// </summary>
        public float RealPay;

        /// <summary>
        /// 收银员
        /// </summary>
        public string Worker;

        /// <summary>
        /// 是否处方
        /// </summary>
        public bool IsPrescribe;
    }
}
