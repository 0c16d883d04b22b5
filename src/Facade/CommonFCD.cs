/*
 * Adds up one numeric column, looked up by name as SUM, Cost or Fraction, over every row of a
 * sales grid and returns the total as a float.
 */
using System;
using System.Windows.Forms;

namespace CalmeVik.GBMMS.Facade
{
    /// <summary>
    /// 销售列表的合计
    /// </summary>
    public static class CommonFCD
    {
        /// <summary>
        /// 金额合计
        /// </summary>
        public static float GetSum(DataGridView grid)
        {
            return Total(grid, "SUM");
        }

        /// <summary>
        /// 成本合计
        /// </summary>
        public static float GetCost(DataGridView grid)
        {
            return Total(grid, "Cost");
        }

        /// <summary>
        /// 积分合计
        /// </summary>
        public static float GetFraction(DataGridView grid)
        {
            return Total(grid, "Fraction");
        }

        /// <summary>
        /// Looking the column up by name throws if the grid has no such column.
        /// </summary>
        private static float Total(DataGridView grid, string column)
        {
            float total = 0;
            foreach (DataGridViewRow row in grid.Rows)
            {
                object value = row.Cells[column].Value;
                // Null and blank cells are skipped, so an empty grid or an empty new row adds 0;
                // any other value goes through Convert.ToSingle, and text that isn't a number
                // throws. Example: cells 12.5, "" and 3 give 15.5.
                if (value != null && value.ToString() != "")
                {
                    total += Convert.ToSingle(value);
                }
            }
            return total;
        }
    }
}
