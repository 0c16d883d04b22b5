using System.Windows.Forms;
using CalmeVik.GBMMS.Common;
using CalmeVik.GBMMS.Model;
using CalmeVik.GBMMS.CtrlExtender;
using CalmeVik.GBMMS.Facade;
using CalmeVik.GBMMS.Windows.POS.Properties;

namespace CalmeVik.GBMMS.Windows.POS
{
    /// <summary>
    /// 定义软件核心处理事件
    /// </summary>
    public partial class SellMedicine : Form
    {
        #region  ====================切换操作员====================

        /// <summary>
        /// 更改用户delegate
        /// </summary>
        public delegate void ChangeUserHandler();

        #endregion

        #region  ====================得到当前收银员编号====================
        /// <summary>
        /// 得到当前收银员编号
        /// </summary>
        private delegate void GetUserPaySum();
        #endregion

    }
}
