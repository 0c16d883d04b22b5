using System.Windows.Forms;

namespace CalmeVik.GBMMS.Windows.POS.PrintBase
{
    /// <summary>
    /// 小票类型
    /// </summary>
    public enum MdcType
    {
        /// <summary>
        /// 成药小票
        /// </summary>
        Mdc,
        /// <summary>
        /// 中药小票
        /// </summary>
        MdcChs,
        /// <summary>
        /// 中药小票（MdcChs 的另一个名字）
        /// </summary>
        Chs = MdcChs,
        /// <summary>
        /// 成药、中药一起结帐
        /// </summary>
        All,
        /// <summary>
        /// 共享格式（预览用：两部分都打印，同 All）
        /// </summary>
        Public
    }

    /// <summary>
    /// 小票的一部分（成药或中药）：单号、销售表格、合计和积分
    /// </summary>
    public class TicketData
    {
        /// <summary>
        /// 销售单号
        /// </summary>
        public string ConsumptionID;

        /// <summary>
        /// 销售表格（为空时预览打印两行样例）
        /// </summary>
        public DataGridView Data;

        /// <summary>
        /// 合计金额
        /// </summary>
        public string Sum = "0";

        /// <summary>
        /// 本次积分
        /// </summary>
        public string Fraction = "0";

        /// <summary>
        /// 小票格式：0 普通，1 带批号，2 带生产厂商，3 带有效期及厂商（只用于成药）
        /// </summary>
        public int Style;
    }

    /// <summary>
    /// 一张收银小票
    /// </summary>
    public class Ticket
    {
        #region 小票设置
        /// <summary>
        /// 纸张：58mm、78mm、120mm
        /// </summary>
        public string PaperSize = "58mm";

        /// <summary>
        /// 小票抬头
        /// </summary>
        public string Head;

        /// <summary>
        /// 地址
        /// </summary>
        public string Address;

        /// <summary>
        /// 电话
        /// </summary>
        public string Telephone;

        /// <summary>
        /// 页脚第一行
        /// </summary>
        public string Root1;

        /// <summary>
        /// 页脚第二行
        /// </summary>
        public string Root2;

        /// <summary>
        /// 页脚第三行
        /// </summary>
        public string Root3;

        /// <summary>
        /// 小票末尾的空行数
        /// </summary>
        public int PosEndBlank;

        /// <summary>
        /// 是否打印中药明细（否则只打印味数、剂数和金额）；销售窗口不设置它，所以取系统设置
        /// </summary>
        public bool IsChsDetail = POSConfig.ChsDetail;
        #endregion

        #region 小票内容
        /// <summary>
        /// 小票类型
        /// </summary>
        public MdcType MDCType;

        /// <summary>
        /// 成药部分
        /// </summary>
        public TicketData MdcData;

        /// <summary>
        /// 中药部分
        /// </summary>
        public TicketData MdcChsData;

        /// <summary>
        /// 收银员编号
        /// </summary>
        public string LoginID;

        /// <summary>
        /// 应收金额
        /// </summary>
        public string Pay;

        /// <summary>
        /// 实收金额
        /// </summary>
        public string RealPay;

        /// <summary>
        /// 找零
        /// </summary>
        public string Givesmall;

        /// <summary>
        /// 付款方式
        /// </summary>
        public string PayWay;

        /// <summary>
        /// 本次积分（会员）
        /// </summary>
        public string Fraction;

        /// <summary>
        /// 累计积分（会员）
        /// </summary>
        public string SumFraction;
        #endregion
    }
}
