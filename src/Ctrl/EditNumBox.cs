/*
 * A TextBox that filters typed characters down to digits, '.', '-' and control keys, and moves
 * focus to configured neighbour controls on Enter and the arrow keys, so several boxes on a form
 * can be stepped through from the keyboard; Value reads the text back as a decimal.
 */
using System.Windows.Forms;

namespace CalmeVik.GBMMS.Ctrl
{
    /// <summary>
    /// 数字输入框：只接受数字、小数点和负号，方向键和回车把焦点移到指定的控件
    /// </summary>
    public class EditNumBox : TextBox
    {
        /// <summary>
        /// 小数位数
        /// </summary>
        public int DecimalLength { get; set; }

        /// <summary>
        /// Each Fouc...Contrl target is optional; when it is null, the matching key leaves focus
        /// where it is.
        /// </summary>
        public Control FoucDownContrl { get; set; }
        public Control FoucEnterContrl { get; set; }
        public Control FoucLeftContrl { get; set; }
        public Control FoucRightContrl { get; set; }
        public Control FoucUpContrl { get; set; }

        /// <summary>
        /// 数值，文本不是数字时为 0
        /// </summary>
        public decimal Value
        {
            get
            {
                decimal value;
                // Text that doesn't parse, such as an empty box or a lone "-", reads as 0 instead
                // of throwing.
                return decimal.TryParse(Text, out value) ? value : 0;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            // Only single keystrokes are filtered: '.' is rejected when DecimalLength is 0 or
            // less, and where '-' or '.' lands isn't checked, so text that then fails to parse
            // reads back through Value as 0.
            if (!char.IsControl(c) && !char.IsDigit(c) && !(c == '.' && DecimalLength > 0) && c != '-')
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The base handler runs first, so KeyDown subscribers see the key before focus moves.
            base.OnKeyDown(e);
            Control next = null;
            switch (e.KeyCode)
            {
                case Keys.Enter: next = FoucEnterContrl; break;
                case Keys.Up: next = FoucUpContrl; break;
                case Keys.Down: next = FoucDownContrl; break;
                // Left and Right only leave the box when the caret is already at the start or the
                // end; otherwise they still move the caret inside the text.
                case Keys.Left: next = SelectionStart == 0 ? FoucLeftContrl : null; break;
                case Keys.Right: next = SelectionStart == TextLength ? FoucRightContrl : null; break;
            }
            if (next != null)
            {
                next.Focus();
            }
        }
    }
}
