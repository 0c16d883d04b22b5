/*
 * Copies a DataGridView's cell values row by row into another grid, first cloning the source's
 * columns when the target has none.
 */
using System.Windows.Forms;

namespace CalmeVik.GBMMS.Common
{
    /// <summary>
    /// 通用工具
    /// </summary>
    public static class Tool
    {
        /// <summary>
        /// 把源表格各行的值复制到目标表格（目标没有列时先复制源表格的列，已有的列须与源表格相同）
        /// </summary>
        public static void CopyDataGrid(DataGridView source, DataGridView target)
        {
            // Without the user's empty new row, setting RowCount yields exactly that many rows, so
            // target.Rows[i] lines up with source.Rows[i].
            target.AllowUserToAddRows = false;
            if (target.ColumnCount == 0)
            {
                foreach (DataGridViewColumn column in source.Columns)
                {
                    target.Columns.Add((DataGridViewColumn)column.Clone());
                }
            }
            target.RowCount = source.RowCount;
            for (int i = 0; i < source.RowCount; i++)
            {
                // Cells are matched by position, not by name: a target that already has columns
                // needs at least as many, in the same order, or Cells[j] throws.
                for (int j = 0; j < source.ColumnCount; j++)
                {
                    target.Rows[i].Cells[j].Value = source.Rows[i].Cells[j].Value;
                }
            }
        }
    }
}
