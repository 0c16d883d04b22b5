/*
 * A read-only stock search form for either medicine kind. The constructor builds the grid columns
 * and hides the price columns the permission does not allow. Pressing Enter in the search box
 * calls FindStock, which queries MdcRoomFCD.FindStock and refills the grid through FillRows. Each
 * grid row keeps its source DataRow in Tag, and derived forms use the protected box, grid, isMdc
 * and FindStock to act on the selected row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;
using CalmeVik.GBMMS.Model;

namespace CalmeVik.GBMMS.Windows.Find
{
    /// <summary>
    /// 库存查询窗体（成药或中药）：按拼音码、名称或编码查找，只读列出库存和价格，
    /// 进价、售价按查看权限显示。报损窗体在此基础上加数量和原因。
    /// </summary>
    public partial class FindSellFrm : Form
    {
        #region 数据
        /// <summary>
        /// true 为成药，false 为中药
        /// </summary>
        protected readonly bool isMdc;

        /// <summary>
        /// 价格查看权限
        /// </summary>
        protected readonly MdcRoomPermission per;
        #endregion

        #region 初始化
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isMdc">true 查成药，false 查中药</param>
        /// <param name="per">进价、售价的查看权限</param>
        public FindSellFrm(bool isMdc, MdcRoomPermission per)
        {
            InitializeComponent();
            this.isMdc = isMdc;
            this.per = per;
            this.Text = isMdc ? "成药查询" : "中药查询";
            // These column names must match field names in the table that FindStock returns,
            // because FillRows reads each cell by row[col.Name], and a missing field makes that
            // indexer throw.
            AddColumns(dgvStock, "Code", isMdc ? "条形码" : "编号", "Name", "名称", "Standards", "规格", "Unit", "单位",
                "Count", "库存", "InPrice", "进价", "OutPrice", "售价");
            // Hidden price columns are still filled by FillRows; the permission only controls
            // whether they are shown.
            dgvStock.Columns["InPrice"].Visible = per.ViewInPrice;
            dgvStock.Columns["OutPrice"].Visible = per.ViewOutPrice;
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// Esc closes the form from any control, including the derived write-off form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 回车查找
        /// </summary>
        private void txtFind_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                FindStock();
            }
        }

        /// <summary>
        /// 按输入的拼音码、名称或编码查找库存
        /// </summary>
        protected void FindStock()
        {
            try
            {
                // If the query throws, FillRows is skipped and the grid keeps its previous rows.
                FillRows(dgvStock, MdcRoomFCD.FindStock(isMdc, txtFind.Text.Trim()));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 列表
        /// <summary>
        /// 给只读列表加列：参数为 列名、标题 成对
        /// </summary>
        internal static void AddColumns(DataGridView grid, params string[] columns)
        {
            // Arguments are read as name and title pairs, and a trailing unpaired name is skipped
            // by the i + 1 check; for example, five strings give two columns.
            for (int i = 0; i + 1 < columns.Length; i += 2)
            {
                grid.Columns.Add(columns[i], columns[i + 1]);
                // Turning off sorting keeps the rows in the order the query returned them.
                grid.Columns[columns[i]].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// 用查询结果重填列表：各列取同名字段，行的 Tag 为对应的数据行
        /// </summary>
        internal static void FillRows(DataGridView grid, DataTable table)
        {
            // Clearing first makes each search replace the list rather than add to it.
            grid.Rows.Clear();
            foreach (DataRow row in table.Rows)
            {
                // Rows.Add() returns the index of the new empty row, which is then fetched to fill
                // its cells.
                DataGridViewRow gridRow = grid.Rows[grid.Rows.Add()];
                foreach (DataGridViewColumn col in grid.Columns)
                {
                    gridRow.Cells[col.Index].Value = row[col.Name];
                }
                // Storing the DataRow lets callers read any field, such as Code, without parsing
                // cell values.
                gridRow.Tag = row;
            }
        }
        #endregion
    }
}
