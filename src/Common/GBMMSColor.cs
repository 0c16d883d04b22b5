using System.Drawing;

namespace CalmeVik.GBMMS.CtrlExtender
{
    /// <summary>
    /// 界面颜色
    /// </summary>
    public static class GBMMSColor
    {
        /// <summary>
        /// 信息区背景色
        /// </summary>
        public static Color Info
        {
            get { return SystemColors.Info; }
        }
    }
}
