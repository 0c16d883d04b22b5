using System.Windows.Forms;

namespace CalmeVik.GBMMS.Windows.CommonCtrl
{
    /// <summary>
    /// 日期框：Value 为 yyyy-MM-dd 文本，空文本表示未填
    /// </summary>
    public class DateTextBox : TextBox
    {
        public string Value
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
