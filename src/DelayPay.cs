/*
 * Holds one suspended sale as two grids of line items plus member, prescription, time and payment
 * details, so the held-order form can store and restore it whole.
 */
using System.Windows.Forms;
using CalmeVik.GBMMS.Model;

namespace CalmeVik.GBMMS.Windows.POS
{
    /// <summary>
    /// 挂单类
    /// </summary>
    public class DelayPay
    {
        /// <summary>
        /// Each instance creates its own grids; the held-order form checks their RowCount and
        /// copies their rows out.
        /// </summary>
        public DataGridView DataMdc = new DataGridView();         //药品DataGridView
        public DataGridView DataMdcChs = new DataGridView();       //中药DataGridView

        public string Identfy;
        public string Name;
        public string Time;                                     //挂单时间
        public bool IsMember;                                    //是否会员
        public bool IsPrescribe;                                //是否处方
        public string PayWay;                                    //付款方式
    };

}
