/*
 * A grid text column whose cells show a fixed number of decimals, right-aligned, and which keeps
 * that setting when the column is cloned.
 */
using System.Windows.Forms;

namespace CalmeVik.CSharp.Ctrl
{
    /// <summary>
    /// 数字列：按 DecimalLength 位小数显示
    /// </summary>
    public class NumEditDataGridViewColumn : DataGridViewTextBoxColumn
    {
        private int decimalLength;

        /// <summary>
        /// 小数位数
        /// </summary>
        public int DecimalLength
        {
            get { return decimalLength; }
            set
            {
                decimalLength = value;
                // Example: DecimalLength 2 gives the format "0.00", so 3.5 shows as 3.50; 0 or a
                // negative value gives "0", which shows whole numbers.
                DefaultCellStyle.Format = value > 0 ? "0." + new string('0', value) : "0";
                DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        public override object Clone()
        {
            // The decimalLength field isn't part of the base clone, so it is set again here, which
            // also rewrites Format and Alignment; columns cloned by Tool.CopyDataGrid keep their
            // decimals this way.
            NumEditDataGridViewColumn column = (NumEditDataGridViewColumn)base.Clone();
            column.DecimalLength = decimalLength;
            return column;
        }
    }
}
