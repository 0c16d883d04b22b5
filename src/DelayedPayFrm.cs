/*
 * Lets the cashier review, take back or delete held sales. Held orders live in a static dictionary
 * keyed by a rising counter, so they persist between openings of the form. The constructor stores
 * the passed order if it has any lines, then builds the list grid and fills it. Selecting a row
 * looks the order up by the key in its ID cell and copies its two line grids into the detail
 * grids, rearranging the lower panel to suit whichever grids have rows. Taking an order removes
 * it, sets DialogResult to Yes and leaves the record readable through CurDelayPay.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using CalmeVik.GBMMS.Common;
using CalmeVik.GBMMS.Facade;
using CalmeVik.GBMMS.Model;
using CalmeVik.GBMMS.CtrlExtender;

namespace CalmeVik.GBMMS.Windows.POS
{
    /// <summary>
    /// 挂单窗体
    /// </summary>
    public partial class DelayedPayFrm : Form
    {
        #region  ====================数据属性====================

        /// <summary>
        /// 当前要查看的挂单信息
        /// </summary>
        public DelayPay CurDelayPay { get { return delayPay; } }

        /// <summary>
        /// 挂单信息
        /// </summary>
        private DelayPay delayPay = new DelayPay();

        #endregion

        #region  ====================初始化数据====================
        /// <summary>
        /// mdc控件位置
        /// </summary>
        private Point mdcPoint;

        /// <summary>
        /// MdcChs控件位置
        /// </summary>
        private Point mdcChsPoint;

        /// <summary>
        /// 数据控件大小
        /// </summary>
        private Size sellDataSize;

        /// <summary>
        /// 序号
        /// </summary>
        private static int No = 0;

        /// <summary>
        /// 挂单数据集衡
        /// </summary>
        public static Dictionary<int, DelayPay> DelayPayList = new Dictionary<int, DelayPay>();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="delayPay">挂单信息</param>
        public DelayedPayFrm(DelayPay delayPay)
        {
            InitializeComponent();

            // These capture the designer layout before the selection handler moves and resizes the
            // grids. The two-grid layout restores them: (12,27), (12,196) and 531x150 from the
            // designer.
            mdcPoint = dgvSellList.Location;
            mdcChsPoint = dgvSellChsList.Location;
            sellDataSize = dgvSellList.Size;

            // An order is stored only if at least one grid has rows, so opening with an empty
            // order just shows the existing list. The single | evaluates both checks.
            if (delayPay.DataMdc.RowCount > 0 | delayPay.DataMdcChs.RowCount > 0)
            {
                DelayPayAdd(delayPay);
            }
            // Runs after the add, so the new order is already in the list when the first selection
            // refresh happens.
            Init();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void Init()
        {
            dgvDelayPay.BackgroundColor = GBMMSColor.Info;

            InitDelayPay();
            ShowData();

        }

        /// <summary>
        /// 初始化挂单列表
        /// </summary>
        private void InitDelayPay()
        {
            // Clearing first stops repeated calls from adding duplicate columns. The column names
            // set below are the keys that ShowData and the handlers use to index cells.
            dgvDelayPay.Columns.Clear();

            //加载ID
            DataGridViewTextBoxColumn id = new DataGridViewTextBoxColumn();
            id.HeaderText = "序号";
            id.DataPropertyName = "ID";
            id.Name = "ID";
            id.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvDelayPay.Columns.Add(id);

            //加载时间
            DataGridViewTextBoxColumn time = new DataGridViewTextBoxColumn();
            time.HeaderText = "挂单时间";
            time.DataPropertyName = "Time";
            time.Name = "Time";
            time.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvDelayPay.Columns.Add(time);

            //加载是否会员
            DataGridViewCheckBoxColumn isMember = new DataGridViewCheckBoxColumn();
            isMember.HeaderText = "是否会员";
            isMember.DataPropertyName = "IsMember";
            isMember.Name = "IsMember";
            dgvDelayPay.Columns.Add(isMember);

            //加载名称
            DataGridViewTextBoxColumn name = new DataGridViewTextBoxColumn();
            name.HeaderText = "会员姓名";
            name.DataPropertyName = "Name";
            name.Name = "Name";
            name.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvDelayPay.Columns.Add(name);

            //加载身份证号
            DataGridViewTextBoxColumn identfy = new DataGridViewTextBoxColumn();
            identfy.HeaderText = "会员身份证号";
            identfy.DataPropertyName = "Identfy";
            identfy.Name = "Identfy";
            identfy.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvDelayPay.Columns.Add(identfy);

            //加载是否处方
            DataGridViewCheckBoxColumn isPrescribe = new DataGridViewCheckBoxColumn();
            isPrescribe.HeaderText = "是否处方";
            isPrescribe.DataPropertyName = "IsPrescribe";
            isPrescribe.Name = "IsPrescribe";
            dgvDelayPay.Columns.Add(isPrescribe);

            ColumnDelaySort();
        }

        /// <summary>
        /// 挂单显示顺序
        /// </summary>
        private void ColumnDelaySort()
        {
            dgvDelayPay.Columns["ID"].DisplayIndex = 0;
            dgvDelayPay.Columns["Time"].DisplayIndex = 1;
            dgvDelayPay.Columns["IsMember"].DisplayIndex = 2;
            dgvDelayPay.Columns["Name"].DisplayIndex = 3;

            // ShowData writes Identfy but never fills IsPrescribe, and both columns stay hidden.
            dgvDelayPay.Columns["Identfy"].Visible = false;
            dgvDelayPay.Columns["IsPrescribe"].Visible = false;

            dgvDelayPay.RowHeadersWidth = 25;

            dgvDelayPay.Columns["ID"].Width = 40;
            dgvDelayPay.Columns["IsMember"].Width = 60;
        }
        /// <summary>
        /// 挂单中药显示顺序
        /// </summary>
        private void ColumnChsSort()
        {
            dgvSellChsList.RowHeadersVisible = false;

            // This expects the grid to have columns named Discount and SUM, so it is called only
            // after CopyDataGrid has filled dgvSellChsList.
            dgvSellChsList.Columns["Discount"].Visible = false;
            dgvSellChsList.Columns["SUM"].Visible = false;
        }

        /// <summary>
        /// 挂单药品显示顺序
        /// </summary>
        private void ColumnSort()
        {
            // The same column names are required here, so this runs after the copy into
            // dgvSellList.
            dgvSellList.Columns["SUM"].Visible = false;
            dgvSellList.Columns["Discount"].Visible = false;
            dgvSellList.RowHeadersVisible = false;
        }
        #endregion

        #region  ====================数据操作区====================

        /// <summary>
        /// 增加挂账记录
        /// </summary>
        /// <param name="delayPay">挂账信息</param>
        public void DelayPayAdd(DelayPay delayPay)
        {
            // Pre-incrementing makes the first key 1, which keeps 0 free as the "first entry"
            // marker. Keys are not reused until the list empties. After taking order 2 of 3, the
            // next order still gets 4.
            No++;
            DelayPayList.Add(No, delayPay);
        }

        /// <summary>
        /// 移除挂账记录
        /// </summary>
        /// <param name="key">挂账记录Key值</param>
        private void DelayPayRemove(int key)
        {
            DelayPayList.Remove(key);
            // Emptying the list resets numbering to start at 1 and closes the form. This happens
            // whenever the last order is taken or deleted.
            if (DelayPayList.Count <= 0)
            {
                No = 0;
                this.Close();
            }
           
        }

        /// <summary>
        /// 挂账记录查询
        /// </summary>
        /// <param name="key">挂账记录Key值</param>
        private DelayPay DelayPaySelect(int key)
        {
            // Key 0 selects the first key in enumeration order. On an empty dictionary the key
            // stays 0 and the lookup below finds nothing.
            if (key == 0)
            {
                foreach (int tKey in DelayPayList.Keys)
                {
                    key = tKey;
                    break;
                }
            }

            // The result goes into the delayPay field, so CurDelayPay returns whatever was looked
            // up last. An unknown key sets it to null through TryGetValue.
            DelayPayList.TryGetValue(key, out delayPay);

            return delayPay;
        }

        /// <summary>
        /// 挂账记录取出
        /// </summary>
        /// <param name="key">挂账记录Key值</param>
        public DelayPay DelayPayOut(int key)
        {
            // Key 0 is resolved here too, so the lookup and the removal use the same concrete key.
            if (key == 0)
            {
                foreach (int tKey in DelayPayList.Keys)
                {
                    key = tKey;
                    break;
                }
            }

            // The lookup has to come before the removal, because DelayPayRemove deletes the entry
            // and may close the form.
            DelayPay tDelayPay=DelayPaySelect(key);
            DelayPayRemove(key);

            return tDelayPay;
        }
        #endregion

        #region  ====================控件操作区====================

        /// <summary>
        /// 显示数据
        /// </summary>
        private void ShowData()
        {
            // Rows are sized to the dictionary and filled in enumeration order, with sn as the row
            // index and the dictionary key in the ID cell. Keys 1, 3 and 4 give three rows showing
            // 1, 3, 4.
            dgvDelayPay.RowCount = DelayPayList.Keys.Count;
            int sn = 0;
            foreach (int key in DelayPayList.Keys)
            {
                DelayPay tDelayPay;

                DelayPayList.TryGetValue(key, out tDelayPay);

                dgvDelayPay.Rows[sn].Cells["ID"].Value = key;
                dgvDelayPay.Rows[sn].Cells["Time"].Value = tDelayPay.Time;
                dgvDelayPay.Rows[sn].Cells["IsMember"].Value = tDelayPay.IsMember;
                dgvDelayPay.Rows[sn].Cells["Name"].Value = tDelayPay.Name;
                dgvDelayPay.Rows[sn].Cells["Identfy"].Value = tDelayPay.Identfy;

                sn++;
            }
            // Called directly so the detail grids show the initially selected row without waiting
            // for user input.
            dgvDelayPay_SelectionChanged(null, null);
        }

        /// <summary>
        /// dgvDelayPay 的选择改变事件
        /// </summary>
        private void dgvDelayPay_SelectionChanged(object sender, EventArgs e)
        {
            // Skips the work when nothing is selected or the ID cell is empty, before parsing the
            // key.
            if (dgvDelayPay.SelectedRows.Count > 0 && dgvDelayPay.SelectedRows[0].Cells["ID"].Value != null)
            {
                int key = Convert.ToInt32(dgvDelayPay.SelectedRows[0].Cells["ID"].Value.ToString());

                DelayPay tDelayPay = DelayPaySelect(key);

                // Clearing both grids first keeps rows from the previously selected order from
                // lingering when the new order lacks one kind of line.
                this.dgvSellList.Rows.Clear();
                this.dgvSellList.AllowUserToAddRows = false;

                this.dgvSellChsList.Rows.Clear();
                this.dgvSellChsList.AllowUserToAddRows = false;

                // The first branch stacks both grids and returns, so the later check runs only for
                // orders without both kinds. If neither grid has rows, the panel keeps its last
                // layout with both grids empty.
                if (tDelayPay.DataMdc.RowCount > 0 & tDelayPay.DataMdcChs.RowCount > 0)
                {
                    pnlData.Controls.Clear();
                    pnlData.Controls.Add(lblMdc);
                    pnlData.Controls.Add(dgvSellList);
                    pnlData.Controls.Add(lblMdcChs);
                    pnlData.Controls.Add(dgvSellChsList);
                    dgvSellList.Size = sellDataSize;
                    dgvSellChsList.Size = sellDataSize;
                    dgvSellChsList.Location = mdcChsPoint;
                    // Puts the label 2 pixels above the lower grid. With a 12-pixel label and the
                    // grid at Y 196, the label lands at Y 182.
                    lblMdcChs.Location = new Point(mdcChsPoint.X, mdcChsPoint.Y - lblMdcChs.Height - 2);

                    Tool.CopyDataGrid(tDelayPay.DataMdc, dgvSellList);
                    ColumnSort();

                    Tool.CopyDataGrid(tDelayPay.DataMdcChs, dgvSellChsList);
                    ColumnChsSort();
                    return;
                }
                else if (tDelayPay.DataMdc.RowCount > 0)
                {
                    pnlData.Controls.Clear();
                    pnlData.Controls.Add(lblMdc);
                    pnlData.Controls.Add(dgvSellList);
                    dgvSellList.Location = mdcPoint;
                    // A single grid fills the panel minus three label heights: 358 − 3 × 12 = 322
                    // with the designer sizes.
                    dgvSellList.Height = pnlData.Height - (lblMdc.Height * 3);
                    Tool.CopyDataGrid(tDelayPay.DataMdc, dgvSellList);
                    ColumnSort();
                }

                if (tDelayPay.DataMdcChs.RowCount > 0)
                {
                    pnlData.Controls.Clear();
                    pnlData.Controls.Add(lblMdcChs);
                    pnlData.Controls.Add(dgvSellChsList);
                    // The Chinese-medicine grid and its label move up to the positions the
                    // medicine grid normally occupies.
                    dgvSellChsList.Location = mdcPoint;
                    lblMdcChs.Location = lblMdc.Location;
                    dgvSellChsList.Height = pnlData.Height - (lblMdc.Height * 3);
                    Tool.CopyDataGrid(tDelayPay.DataMdcChs, dgvSellChsList);
                    ColumnChsSort();
                }
            }
        }
        #endregion

        #region  ====================控件事件====================

        /// <summary>
        /// Home, End and Delete act as shortcuts for the three buttons. Keys combined with
        /// modifiers miss these cases and go to the default handling. An exception in a handler
        /// falls back to base processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result;
            try
            {
                switch (keyData)
                {
                    case Keys.Home:
                        btnGetPay_Click(null, null);
                        result = true;
                        break;
                    case Keys.End:
                        this.Close();
                        result = true;
                        break;
                    case Keys.Delete:
                        btnDelete_Click(null, null);
                        result = true;
                        break;
                    default:
                        result = base.ProcessCmdKey(ref msg, keyData);
                        break;
                }
            }
            catch
            {
                result = base.ProcessCmdKey(ref msg, keyData);
            }
            return result;
        }

        /// <summary>
        /// 取单操作
        /// </summary>
        private void btnGetPay_Click(object sender, EventArgs e)
        {
            if (this.dgvDelayPay.SelectedRows.Count > 0 && dgvDelayPay.SelectedRows[0].Cells["ID"].Value != null)
            {
                int key = Convert.ToInt32(dgvDelayPay.SelectedRows[0].Cells["ID"].Value.ToString());

                // The returned order is discarded here, but it stays in delayPay for the caller to
                // read through CurDelayPay. Setting DialogResult closes a modally shown form.
                this.DelayPayOut(key);
                this.DialogResult = DialogResult.Yes;
            }
        }

        /// <summary>
        /// 退出操作
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 删除操作
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.dgvDelayPay.SelectedRows.Count > 0 && dgvDelayPay.SelectedRows[0].Cells["ID"].Value != null)
            {
                int key = Convert.ToInt32(dgvDelayPay.SelectedRows[0].Cells["ID"].Value.ToString());

                // The dictionary entry is removed first, then the grid row. Removing the row can
                // change the selection and refresh the details. Remaining rows keep their keys, so
                // IDs may have gaps.
                this.DelayPayRemove(key);
                this.dgvDelayPay.Rows.Remove(dgvDelayPay.SelectedRows[0]);
            }
        }

        #endregion
    }

}
