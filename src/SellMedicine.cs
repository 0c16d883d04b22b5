/*
 * Runs the western-medicine sales grid of a point-of-sale form. It builds the grid's columns, adds
 * or increments a line for each scanned bar code, prices each line and totals the sale.
 * FindBarCode handles each scan: it looks the item up through sellMedicineFCD, then either bumps
 * the matching line through UpdateRow or appends one through AddRow, and both end in ComputeRow,
 * which writes Discount, SUM, Cost and Fraction back into the row's cells. ReCompute renumbers and
 * reprices every row and copies the totals into ticketMdcData and the summary boxes, which
 * SaveConsumption later reads. The IsMember flag, set by ShowMember, switches pricing to the
 * member discount and shows the points columns. Every cell is reached by column Name, so InitGrid
 * must run before any of the other methods.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;
using CalmeVik.CSharp.Ctrl;
using CalmeVik.GBMMS.Windows.POS.Print;
using CalmeVik.GBMMS.Windows.POS.PrintBase;
using CalmeVik.GBMMS.Model;
using CalmeVik.GBMMS.Windows.CommonCtrl;
using System.Media;

namespace CalmeVik.GBMMS.Windows.POS
{
    partial class SellMedicine
    {
        #region..初始化表格列标题
        /// <summary>
        /// Clears and rebuilds every column of dgvSellList, then applies order, widths and
        /// visibility through ColumnSort. Each column's Name is the key the other methods use to
        /// read and write cells, so renaming one breaks AddRow, ComputeRow and ColumnSort;
        /// DataPropertyName is set to the same string. Numeric columns use
        /// NumEditDataGridViewColumn with DecimalLength 2 for money and discount values and 0 for
        /// stock, quantity, points base and points. Sorting is disabled on every column, so rows
        /// stay in the order they were added, which is the order ID numbers.
        /// </summary>
        public void InitGrid()
        {
            dgvSellList.Columns.Clear();
            DataGridViewTextBoxColumn colID = new DataGridViewTextBoxColumn();
            colID.HeaderText = "序号";
            colID.DataPropertyName = "ID";
            colID.Name = "ID";
            colID.SortMode = DataGridViewColumnSortMode.NotSortable; 
            dgvSellList.Columns.Add(colID);
            DataGridViewTextBoxColumn colBarCode = new DataGridViewTextBoxColumn();
            colBarCode.HeaderText = "条形码";
            colBarCode.DataPropertyName = "BarCode";
            colBarCode.Name = "BarCode";
            colBarCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colBarCode);
            DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn();
            colName.HeaderText = "药品名称";
            colName.DataPropertyName = "Name";
            colName.Name = "Name";
            colName.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colName);
            DataGridViewTextBoxColumn colLicenseTitle = new DataGridViewTextBoxColumn();
            colLicenseTitle.HeaderText = "批准文号";
            colLicenseTitle.DataPropertyName = "LicenseTitle";
            colLicenseTitle.Name = "LicenseTitle";
            colLicenseTitle.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colLicenseTitle);
            DataGridViewTextBoxColumn colProductionFactory = new DataGridViewTextBoxColumn();
            colProductionFactory.HeaderText = "生产厂商";
            colProductionFactory.DataPropertyName = "ProductionFactory";
            colProductionFactory.Name = "ProductionFactory";
            colProductionFactory.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colProductionFactory);
            DataGridViewTextBoxColumn colStandards = new DataGridViewTextBoxColumn();
            colStandards.HeaderText = "规格";
            colStandards.DataPropertyName = "Standards";
            colStandards.Name = "Standards";
            colStandards.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colStandards);
            DataGridViewTextBoxColumn colUnit = new DataGridViewTextBoxColumn();
            colUnit.HeaderText = "单位";
            colUnit.DataPropertyName = "Unit";
            colUnit.Name = "Unit";
            colUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colUnit);
            DataGridViewTextBoxColumn colPriceCode = new DataGridViewTextBoxColumn();
            colPriceCode.HeaderText = "价格代码";
            colPriceCode.DataPropertyName = "PriceCode";
            colPriceCode.Name = "PriceCode";
            colPriceCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colPriceCode);
            DataGridViewTextBoxColumn colUnitCode = new DataGridViewTextBoxColumn();
            colUnitCode.HeaderText = "单位代码";
            colUnitCode.DataPropertyName = "UnitCode";
            colUnitCode.Name = "UnitCode";
            colUnitCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colUnitCode);
            DataGridViewTextBoxColumn colBatchNumber = new DataGridViewTextBoxColumn();
            colBatchNumber.HeaderText = "批号";
            colBatchNumber.DataPropertyName = "BatchNumber";
            colBatchNumber.Name = "BatchNumber";
            colBatchNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colBatchNumber);
            DataGridViewTextBoxColumn colEffectiveDate = new DataGridViewTextBoxColumn();
            colEffectiveDate.HeaderText = "有效日期";
            colEffectiveDate.DataPropertyName = "EffectiveDate";
            colEffectiveDate.Name = "EffectiveDate";
            colEffectiveDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colEffectiveDate);

            NumEditDataGridViewColumn colInPrice = new NumEditDataGridViewColumn();
            colInPrice.HeaderText = "进价";
            colInPrice.DataPropertyName = "InPrice";
            colInPrice.Name = "InPrice";
            colInPrice.DecimalLength = 2;
            colInPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colInPrice);

            NumEditDataGridViewColumn colOutPrice = new NumEditDataGridViewColumn();
            colOutPrice.HeaderText = "单价";
            colOutPrice.DataPropertyName = "OutPrice";
            colOutPrice.Name = "OutPrice";
            colOutPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            colOutPrice.DecimalLength = 2;
            dgvSellList.Columns.Add(colOutPrice);
            NumEditDataGridViewColumn colCount = new NumEditDataGridViewColumn();
            colCount.HeaderText = "当前库存";
            colCount.DataPropertyName = "Count";
            colCount.Name = "Count";
            colCount.DecimalLength = 0;
            colCount.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colCount);
            NumEditDataGridViewColumn colSellCount = new NumEditDataGridViewColumn();
            colSellCount.HeaderText = "数量";
            colSellCount.DataPropertyName = "SellCount";
            colSellCount.Name = "SellCount";
            colSellCount.DecimalLength = 0;
            colSellCount.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colSellCount);
            // Discount is a percentage where 100 means full price; ComputeRow fills it and divides
            // it by 100 when pricing.
            NumEditDataGridViewColumn colDiscount = new NumEditDataGridViewColumn();
            colDiscount.HeaderText = "折扣";
            colDiscount.DataPropertyName = "Discount";
            colDiscount.Name = "Discount";
            colDiscount.DecimalLength = 2;
            colDiscount.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colDiscount);
            // PeopleDiscount holds the item's general discount percentage; AddRow sets it to 100
            // when the source has none, and non-member pricing copies it into Discount.
            NumEditDataGridViewColumn colPeopleDiscount = new NumEditDataGridViewColumn();
            colPeopleDiscount.HeaderText = "大众折扣";
            colPeopleDiscount.DataPropertyName = "PeopleDiscount";
            colPeopleDiscount.Name = "PeopleDiscount";
            colPeopleDiscount.DecimalLength = 2;
            colPeopleDiscount.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colPeopleDiscount);
            NumEditDataGridViewColumn colFractionBase = new NumEditDataGridViewColumn();
            colFractionBase.HeaderText = "积分基数";
            colFractionBase.DataPropertyName = "FractionBase";
            colFractionBase.Name = "FractionBase";
            colFractionBase.DecimalLength = 0;
            colFractionBase.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colFractionBase);
            NumEditDataGridViewColumn colFraction = new NumEditDataGridViewColumn();
            colFraction.HeaderText = "积分";
            colFraction.DataPropertyName = "Fraction";
            colFraction.Name = "Fraction";
            colFraction.DecimalLength = 0;
            colFraction.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colFraction);
            // SUM is the line amount after discount, written by ComputeRow; ReCompute sums the
            // grid from it.
            NumEditDataGridViewColumn colSum = new NumEditDataGridViewColumn();
            colSum.HeaderText = "金额";
            colSum.DataPropertyName = "SUM";
            colSum.Name = "SUM";
            colSum.DecimalLength = 2;
            colSum.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colSum);
            NumEditDataGridViewColumn colCost = new NumEditDataGridViewColumn();
            colCost.HeaderText = "成本";
            colCost.DataPropertyName = "Cost";
            colCost.Name = "Cost";
            colCost.DecimalLength = 2;
            colCost.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colCost);
            DataGridViewTextBoxColumn colIsFraction = new DataGridViewTextBoxColumn();
            colIsFraction.HeaderText = "是否积分";
            colIsFraction.DataPropertyName = "IsFraction";
            colIsFraction.Name = "IsFraction";
            colIsFraction.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colIsFraction);
            DataGridViewTextBoxColumn colIsDiscount = new DataGridViewTextBoxColumn();
            colIsDiscount.HeaderText = "会员折扣";
            colIsDiscount.DataPropertyName = "IsDiscount";
            colIsDiscount.Name = "IsDiscount";
            colIsDiscount.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colIsDiscount);
            DataGridViewTextBoxColumn colInStorageDate = new DataGridViewTextBoxColumn();
            colInStorageDate.HeaderText = "入库时间";
            colInStorageDate.DataPropertyName = "InStorageDate";
            colInStorageDate.Name = "InStorageDate";
            colInStorageDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellList.Columns.Add(colInStorageDate);
            ColumnSort();
        }
        #endregion

        #region..查找条形码
        /// <summary>
        /// Handles one scanned bar code and returns true when the grid gained a line or an existing
        /// line was updated. Only the first row returned by GetSell is used. An item flagged
        /// IsUnSell, or one whose OutPrice is blank or parses to 0, is refused with a warning and
        /// nothing is added. An unknown code shows an information box and returns false. IsUnSell
        /// must hold a boolean string, otherwise bool.Parse throws.
        /// </summary>
        private bool FindBarCode(string barCode)
        {
            DataTable tbl = sellMedicineFCD.GetSell(barCode);
            if (tbl.Rows.Count > 0)
            {
                bool isUnSell = bool.Parse(tbl.Rows[0]["IsUnSell"].ToString());
                if (isUnSell)
                {
                    MessageBox.Show("该药品已经停售！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                float outPrice = 0;
                if (tbl.Rows[0]["OutPrice"].ToString() != "")
                {
                    outPrice = float.Parse(tbl.Rows[0]["OutPrice"].ToString());
                }
                if (outPrice == 0)
                {
                    MessageBox.Show("未定价！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // IsExistBarCode makes the matching row current, and UpdateRow then increments
                // SelectedRows[0], which is expected to be that row. Scanning the same code twice
                // therefore raises that line's quantity instead of adding a second line.
                if (IsExistBarCode(barCode))
                {
                    UpdateRow();
                }
                else
                {
                    // A new line always starts at quantity 1, because AddRow copies this box into
                    // the SellCount cell.
                    nebSellCount.Text = "1";
                    AddRow(tbl.Rows[0]);
                }
                // The unit price goes to the serial output only when PoleDisplayer is false. Any
                // exception there is swallowed and the method still returns true, because the grid
                // line has already been added or updated.
                try
                {
                    if (POSConfig.PoleDisplayer == false)
                    {
                        SerialPortOutput.UnitPrice(outPrice.ToString("0.00"));
                    }
                }
                catch { return true; }
            }
            else
            {
                MessageBox.Show("未找到该条形码的药品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Scans the grid rows in order and stops at the first one whose BarCode cell equals the
        /// code exactly. As a side effect it moves CurrentCell to that row's first cell, which
        /// FindBarCode relies on before calling UpdateRow. When nothing matches, the current cell
        /// is left unchanged.
        /// </summary>
        private bool IsExistBarCode(string barCode)
        {
            foreach (DataGridViewRow dr in dgvSellList.Rows)
            {
                string rowBarCode = dr.Cells["BarCode"].Value.ToString();
                if (barCode == rowBarCode)
                {
                    dgvSellList.CurrentCell = dr.Cells[0];
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region..添加信息行
        /// <summary>
        /// Appends one line built from a GetSell result row. Raising RowCount by one creates an
        /// empty row at index i, the old count, so ID becomes i + 1: the third line added gets
        /// index 2 and ID 3. The quantity comes from nebSellCount, not from the data row. Many
        /// copied fields sit in hidden columns but are still read later; ComputeRow reads
        /// IsDiscount, IsFraction and FractionBase, for example.
        /// </summary>
        private void AddRow(DataRow curRow)
        {
            int i = dgvSellList.RowCount;
            dgvSellList.RowCount += 1;
            this.dgvSellList.Rows[i].Cells["ID"].Value = this.dgvSellList.RowCount;
            dgvSellList.Rows[i].Cells["BarCode"].Value = curRow["BarCode"];
            dgvSellList.Rows[i].Cells["Name"].Value = curRow["Name"];
            dgvSellList.Rows[i].Cells["Standards"].Value = curRow["Standards"];
            dgvSellList.Rows[i].Cells["Unit"].Value = curRow["Unit"];
            dgvSellList.Rows[i].Cells["InPrice"].Value = curRow["InPrice"];
            dgvSellList.Rows[i].Cells["OutPrice"].Value = curRow["OutPrice"];
            dgvSellList.Rows[i].Cells["Count"].Value = curRow["Count"];
            dgvSellList.Rows[i].Cells["SellCount"].Value = nebSellCount.Text;
            dgvSellList.Rows[i].Cells["LicenseTitle"].Value = curRow["LicenseTitle"];
            dgvSellList.Rows[i].Cells["ProductionFactory"].Value = curRow["ProductionFactory"];
            dgvSellList.Rows[i].Cells["UnitCode"].Value = curRow["UnitCode"];
            dgvSellList.Rows[i].Cells["IsDiscount"].Value = curRow["IsDiscount"];
            dgvSellList.Rows[i].Cells["IsFraction"].Value = curRow["IsFraction"];
            dgvSellList.Rows[i].Cells["FractionBase"].Value = curRow["FractionBase"];
            dgvSellList.Rows[i].Cells["InStorageDate"].Value = curRow["InStorageDate"];
            dgvSellList.Rows[i].Cells["BatchNumber"].Value = curRow["BatchNumber"];
            dgvSellList.Rows[i].Cells["PriceCode"].Value = curRow["PriceCode"];
            dgvSellList.Rows[i].Cells["EffectiveDate"].Value = curRow["EffectiveDate"];

            // A blank or "0" source Discount becomes a PeopleDiscount of 100, meaning no
            // reduction, so a missing discount does not price a non-member line at zero. Any other
            // value, such as 95, is kept as a percentage.
            if (curRow["Discount"].ToString() == "" | curRow["Discount"].ToString() == "0")
            {
                dgvSellList.Rows[i].Cells["PeopleDiscount"].Value = "100";
            }
            else
            {
                dgvSellList.Rows[i].Cells["PeopleDiscount"].Value = curRow["Discount"];
            }
            // The factory and licence text boxes are filled from the row just added.
            if (dgvSellList.Rows[i].Cells["ProductionFactory"].Value != null)
            {
                txtProductionFactory.Text = dgvSellList.Rows[i].Cells["ProductionFactory"].Value.ToString();
            }
            if (dgvSellList.Rows[i].Cells["LicenseTitle"].Value != null)
            {
                txtLicenseTitle.Text = dgvSellList.Rows[i].Cells["LicenseTitle"].Value.ToString();
            }
            // Pricing runs before the row is made current, so SUM and Fraction are already filled
            // when the selection moves to the new line.
            ComputeRow(dgvSellList.Rows[i]);
            dgvSellList.CurrentCell = dgvSellList.Rows[i].Cells[0];
        }
        #endregion

        #region..重新计算
        /// <summary>
        /// Reprices one row in place from its own cells and the member state. A blank OutPrice,
        /// InPrice or SellCount counts as 0, but each of these cells must be non-null because
        /// ToString is called on it. The discount is chosen first; then SUM = OutPrice × SellCount
        /// × Discount / 100 and Cost = InPrice × SellCount. Example: OutPrice 12.50, SellCount 2
        /// and Discount 90 give SUM 22.5, and InPrice 8 gives Cost 16. Only this row changes; the
        /// grid totals wait for ReCompute.
        /// </summary>
        private void ComputeRow(DataGridViewRow curRow)
        {
            float outPrice = 0; //单价
            if (curRow.Cells["OutPrice"].Value.ToString() != "")
            {
                outPrice = float.Parse(curRow.Cells["OutPrice"].Value.ToString());
            }
            float inPrice = 0;//成本
            if (curRow.Cells["InPrice"].Value.ToString() != "")
            {
                inPrice = float.Parse(curRow.Cells["InPrice"].Value.ToString());
            }
            float sellCount = 0;
            if (curRow.Cells["SellCount"].Value.ToString() != "")
            {
                sellCount = float.Parse(curRow.Cells["SellCount"].Value.ToString());
            }
            // A member line whose IsDiscount is true takes the card discount from nebDiscount; any
            // other member line takes PeopleDiscount. For members, a "0" card discount, or a "0"
            // or blank PeopleDiscount, becomes 100, meaning full price.
            if (IsMember)
            {
                if (bool.Parse(curRow.Cells["IsDiscount"].Value.ToString()))//根据选择
                {
                    if (nebDiscount.Text == "0")
                    {
                        curRow.Cells["Discount"].Value = "100";
                    }
                    else
                    {
                        curRow.Cells["Discount"].Value = nebDiscount.Text;
                    }
                }
                else
                {
                    if (curRow.Cells["PeopleDiscount"].Value.ToString() == "0" | curRow.Cells["PeopleDiscount"].Value.ToString() == "")
                    {
                        curRow.Cells["Discount"].Value = "100";
                    }
                    else
                    {
                        curRow.Cells["Discount"].Value = curRow.Cells["PeopleDiscount"].Value;
                    }
                }
                // For members only, a blank points base on a points-earning line is set to "0".
                if (bool.Parse(curRow.Cells["IsFraction"].Value.ToString()))
                {
                    if (curRow.Cells["FractionBase"].Value.ToString() == "")
                    {
                        curRow.Cells["FractionBase"].Value = "0";
                    }
                }
            }
            else
            {
                // Non-members take PeopleDiscount exactly as it stands; AddRow has already
                // replaced a blank or 0 source value there with 100.
                curRow.Cells["Discount"].Value = curRow.Cells["PeopleDiscount"].Value; 
            }
            // The percentage becomes a factor here, so 90 turns into 0.9; the Discount cell must
            // hold a parseable number.
            float discount = float.Parse(curRow.Cells["Discount"].Value.ToString()) / 100;
            curRow.Cells["SUM"].Value = (outPrice * sellCount) * discount;
            curRow.Cells["Cost"].Value = inPrice * sellCount;
            // Points are the discounted SUM divided by FractionBase, with the fractional part
            // dropped: SUM 22.5 and base 10 give 2.25, which is stored as 2.
            if (bool.Parse(curRow.Cells["IsFraction"].Value.ToString()))
            {
                float fractionBase = 0;
                if (curRow.Cells["FractionBase"].Value != null && curRow.Cells["FractionBase"].Value.ToString() != "")
                {
                    fractionBase = float.Parse(curRow.Cells["FractionBase"].Value.ToString());
                }
                // The two-decimal text comparison skips the division when the base is zero or
                // rounds to zero at two decimals; in that case the Fraction cell keeps whatever
                // value it already held.
                if (fractionBase.ToString("0.00") != "0.00")
                {
                    curRow.Cells["Fraction"].Value = Math.Truncate(Convert.ToDecimal((float.Parse(curRow.Cells["SUM"].Value.ToString()) / fractionBase)));
                }
            }
            else
            {
                // Lines that do not earn points always get 0, whether or not the customer is a
                // member.
                curRow.Cells["Fraction"].Value = 0;
            }
        }
        #endregion

        #region..只更新 数量、总价、积分
        /// <summary>
        /// Adds one to the quantity of the first selected row, copies the new quantity into
        /// nebSellCount and reprices only that row; for example, SellCount 2 becomes 3 and SUM is
        /// recomputed from 3. Grid totals are not refreshed here; ReCompute does that. The
        /// SellCount cell must hold a number, and at least one row must be selected.
        /// </summary>
        private void UpdateRow()
        {
            float count = float.Parse(dgvSellList.SelectedRows[0].Cells["SellCount"].Value.ToString());
            count++;
            nebSellCount.Text = count.ToString();
            dgvSellList.SelectedRows[0].Cells["SellCount"].Value = count;
            ComputeRow(dgvSellList.SelectedRows[0]);
        }
        #endregion

        #region..重新计算所有
        /// <summary>
        /// Renumbers and reprices every row, then rebuilds the ticket data and all summary boxes
        /// from the grid. IDs are reassigned as position + 1, so after a line is removed the rest
        /// close up to 1, 2, 3. ticketMdcData is replaced on every call. It holds the consumption
        /// ID, a reference to the grid itself and the sum as text rounded to two decimals, so
        /// 22.456 becomes "22.46".
        /// </summary>
        private void ReCompute()
        {
            foreach (DataGridViewRow dr in dgvSellList.Rows)
            {
                int id = dgvSellList.Rows.IndexOf(dr) + 1;
                dr.Cells["ID"].Value = id;
                ComputeRow(dr);
            }
            ticketMdcData = new TicketData();
            ticketMdcData.ConsumptionID = lblConsumptionID.Text;
            ticketMdcData.Data = dgvSellList;
            ticketMdcData.Sum = Math.Round((decimal)CommonFCD.GetSum(dgvSellList), 2).ToString("0.00");
            nebAllSum.Text = ticketMdcData.Sum;
            nebCost.Text = CommonFCD.GetCost(dgvSellList).ToString();
            // For members, the amount due and the points earned combine this grid's ticket with
            // ticketMdcChsData, whose Sum and Fraction must both parse as numbers. The remaining
            // balance is card cash minus the amount due: cash 100 and due 30.50 give 69.5, written
            // without fixed decimals. The points total adds this sale's points to the card's. The
            // points columns are shown only in this branch and are hidden otherwise.
            if (this.IsMember)
            {
                ticketMdcData.Fraction = CommonFCD.GetFraction(dgvSellList).ToString();
                float curPay = float.Parse(ticketMdcData.Sum) + float.Parse(ticketMdcChsData.Sum);
                nebCurPay.Text = curPay.ToString("0.00");
                float curFraction = float.Parse(ticketMdcData.Fraction) + float.Parse(ticketMdcChsData.Fraction);
                nebCurFraction.Text = curFraction.ToString("0.00");

                nebAllCash.Text = Convert.ToString(float.Parse(nebCash.Text) - float.Parse(nebCurPay.Text));
                nebAllFraction.Text = Convert.ToString(float.Parse(nebFraction.Text) + float.Parse(nebCurFraction.Text));
                dgvSellList.Columns["Fraction"].Visible = true;
                dgvSellList.Columns["FractionBase"].Visible = true;
            }
            else
            {
                dgvSellList.Columns["Fraction"].Visible = false;
                dgvSellList.Columns["FractionBase"].Visible = false;
            }
            // The selection-changed handler is called directly with a null sender and null
            // arguments, so it runs against the recomputed rows even when the selection has not
            // changed.
            dgvSellList_SelectionChanged(null, null);
        }
        #endregion

        #region..字段排序，设置宽度
        /// <summary>
        /// Sets display order, widths and visibility by column Name, so every name used here must
        /// exist in InitGrid. Hidden columns still hold the data that AddRow and ComputeRow write
        /// and read; only their display is suppressed. Fraction and FractionBase start hidden here,
        /// and ReCompute shows or hides them according to member state.
        /// </summary>
        private void ColumnSort()
        {
            dgvSellList.Columns["ID"].DisplayIndex = 0;
            dgvSellList.Columns["Name"].DisplayIndex = 1;
            dgvSellList.Columns["BarCode"].DisplayIndex = 2;
            dgvSellList.Columns["Standards"].DisplayIndex = 3;
            dgvSellList.Columns["Unit"].DisplayIndex = 4;
            dgvSellList.Columns["BatchNumber"].DisplayIndex = 5;
            dgvSellList.Columns["OutPrice"].DisplayIndex = 6;
            dgvSellList.Columns["Count"].DisplayIndex = 7;
            dgvSellList.Columns["SellCount"].DisplayIndex = 7;
            dgvSellList.Columns["Discount"].DisplayIndex = 8;
            dgvSellList.Columns["SUM"].DisplayIndex = 9;
            dgvSellList.Columns["LicenseTitle"].DisplayIndex = 10;
            dgvSellList.Columns["ProductionFactory"].DisplayIndex = 11;
            dgvSellList.Columns["Cost"].DisplayIndex = 12;
            dgvSellList.Columns["UnitCode"].DisplayIndex = 13;
            dgvSellList.Columns["Fraction"].DisplayIndex = 14;
            dgvSellList.Columns["PeopleDiscount"].DisplayIndex = 15;
            dgvSellList.Columns["FractionBase"].DisplayIndex = 16;
            dgvSellList.Columns["IsFraction"].DisplayIndex = 17;
            dgvSellList.Columns["IsDiscount"].DisplayIndex = 18;
            dgvSellList.Columns["InPrice"].DisplayIndex = 19;

            // Widths are in pixels; columns not listed keep the grid's default width.
            dgvSellList.Columns["ID"].Width = 40;
            dgvSellList.Columns["Name"].Width = 120;
            dgvSellList.Columns["Standards"].Width = 80;
            dgvSellList.Columns["Unit"].Width = 40;
            dgvSellList.Columns["Discount"].Width = 40;
            dgvSellList.Columns["OutPrice"].Width = 60;
            dgvSellList.Columns["InPrice"].Width = 60;
            dgvSellList.Columns["SellCount"].Width =40;
            dgvSellList.Columns["Cost"].Width = 70;
            dgvSellList.Columns["SUM"].Width = 70;
            dgvSellList.Columns["PeopleDiscount"].Width = 50;
            dgvSellList.Columns["FractionBase"].Width = 60;
            dgvSellList.Columns["Fraction"].Width = 50;
            dgvSellList.Columns["IsFraction"].Width = 50;
            dgvSellList.Columns["IsDiscount"].Width = 50;
            dgvSellList.Columns["BatchNumber"].Width = 70;
            dgvSellList.RowHeadersWidth = 25;

            dgvSellList.Columns["BarCode"].Visible = false;
            dgvSellList.Columns["UnitCode"].Visible = false;
            dgvSellList.Columns["PriceCode"].Visible = false;
            dgvSellList.Columns["Count"].Visible = false;
            dgvSellList.Columns["LicenseTitle"].Visible = false;
            dgvSellList.Columns["ProductionFactory"].Visible = false;
            dgvSellList.Columns["InStorageDate"].Visible = false;
            dgvSellList.Columns["InPrice"].Visible = false;
            dgvSellList.Columns["Cost"].Visible = false;
            dgvSellList.Columns["PeopleDiscount"].Visible = false;
            dgvSellList.Columns["FractionBase"].Visible = false;
            dgvSellList.Columns["Fraction"].Visible = false;
            dgvSellList.Columns["IsFraction"].Visible = false;
            dgvSellList.Columns["IsDiscount"].Visible = false;
            dgvSellList.Columns["EffectiveDate"].Visible = false;
        }
        #endregion

        #region..保存消费记录
        /// <summary>
        /// Writes the sale header through sellMedicineFCD under the given id. Cost and RealPay are
        /// parsed from nebCost and nebAllSum, which ReCompute fills, so ReCompute must have run
        /// after the last change to the grid and both boxes must hold numbers. Amount is the number
        /// of grid lines, not the total quantity: two lines of 3 and 5 units give 2.
        /// Convert.ToInt16 throws OverflowException above 32767 lines. PayDate keeps only the date
        /// part.
        /// </summary>
        private void SaveConsumption(string id)
        {
            Consumption curConsumption = new Consumption();
            curConsumption.ID = id;
            curConsumption.Amount = Convert.ToInt16(dgvSellList.Rows.Count);
            curConsumption.Cost = float.Parse(nebCost.Text);
            curConsumption.PayDate = DateTime.Now.Date;
            curConsumption.RealPay = float.Parse(nebAllSum.Text);
            curConsumption.Worker = UserLogin.UserName;
            curConsumption.IsPrescribe = false;
            sellMedicineFCD.InsertConsumption(curConsumption);
        }
        #endregion

        #region//显示会UserID/身份证号/手机号等
        /// <summary>
        /// Fills the member panel from the first row of tblMember, which must contain at least one
        /// row, and turns on member pricing if the card is usable. A Sex value of "女" checks the
        /// woman button; any other value checks the man button. Birthday is set only when it is
        /// neither blank nor equal to DEFALT_DATE.
        /// </summary>
        private void ShowMember(DataTable tblMember)
        {
            ClearMember();
            DataRow curRow = tblMember.Rows[0];
            txtCardState.Text = curRow["CardState"].ToString();
            txtUserID.Text = curRow["ID"].ToString();
            txtName.Text = curRow["Name"].ToString();
            if (curRow["Sex"].ToString() == "女")
            {
                rdbWoman.Checked = true;
            }
            else
            {
                rdbMan.Checked = true;
            }
            if ((!(curRow["Birthday"].ToString().Equals(DEFALT_DATE))) & (!(curRow["Birthday"].ToString().Equals("")))) 
            {
                dtpBirthday.Value = DateTime.Parse(curRow["Birthday"].ToString()).ToString("yyyy-MM-dd");
            }
            this.txtIdentity.Text = curRow["IdentityCard"].ToString();
            nebFraction.Text = curRow["Fraction"].ToString();
            nebCash.Text = curRow["Cash"].ToString();
            nebDiscount.Text = curRow["Discount"].ToString();
            // The fields are filled even for an unusable card. When the state differs from
            // CARD_STATE, a message names that state and the method returns before IsMember is
            // set, and nothing is repriced.
            if (txtCardState.Text != CARD_STATE)
            {
                MessageBox.Show(string.Format("该卡已经 {0}！", txtCardState.Text), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            IsMember = true;
            // When both grids have lines, both are repriced. Otherwise only the active tab is:
            // tabMdcPage means this grid through ReCompute, and any other tab means the ChsList
            // grid through ReChsCompute.
            if (dgvSellChsList.RowCount > 0 & dgvSellList.RowCount > 0)
            {
                this.ReCompute();
                this.ReChsCompute();
            }
            else
            {
                if (this.tabSellMdc.SelectedTab.Name == "tabMdcPage")
                {
                    this.ReCompute();
                }
                else
                {
                    ReChsCompute();
                }
            }
        }
        #endregion

        #region..清空                           
        /// <summary>
        /// Resets the ChsList tab for a new sale. It empties that grid and its inputs, sets the
        /// amount to 1 and the payment to cash, fetches a new consumption ID from sellMedicineFCD,
        /// and disables the price box and the points box. It ends by clearing the member panel. It
        /// does not reset ticketMdcChsData or empty dgvSellList.
        /// </summary>
        private void ClearChs()
        {
            this.txtCount.Text = "";
            txtChsCode.Text = "";
            this.txtSellCount.Text = "";
            this.lblChsUnit.Text = "";
            this.txtProductionArea.Text = "";
            nudAmount.Value=1;
            txtChsStandards.Text = "";
            cboChsPayWay.Text = "现金";
            this.nebChsCost.Text = "";
            this.nebChsAllSum.Text = "";
            dgvSellChsList.RowCount = 0;
            lblChsConsumptionID.Text = sellMedicineFCD.GetNewMdcChsConsumptionID();
            nebChsOutPrice.Text = "0";
            nebChsOutPrice.Enabled = false;
            this.chkIsPrescribe.Checked = false;
            nebCurFraction.Enabled = false;

            ClearMember();
        }                     
        /// <summary>
        /// Resets the main sale tab for a new sale. Both ticket objects are replaced, including
        /// ticketMdcChsData, so the member totals in ReCompute start from a new TicketData. The
        /// main grid is emptied, the member panel cleared, payment and seller reset to their
        /// default texts and a new consumption ID fetched. The ChsList grid itself is not emptied
        /// here.
        /// </summary>
        private void Clear()
        {
            this.ticketMdcChsData = new TicketData();
            this.ticketMdcData = new TicketData();
            nebCount.Text = "";
            txtProductionFactory.Text = "";
            txtLicenseTitle.Text = "";
            dgvSellList.RowCount = 0;
            txtBarCode.Text = "";
            cboChsCode.Text = "";
            nebSellCount.Text = "";
            txtStandards.Text = "";
            this.ClearMember();
            cboPayWay.SelectedItem = null;
            lblUnit.Text = "";
            cboPayWay.Text = "现金";
            cboSeller.Text = "无";
            lblConsumptionID.Text = sellMedicineFCD.GetNewMdcConsumptionID();
            nebPrice.Text = "0";
            nebPrice.Enabled = false;
            nebCurFraction.Enabled = false;
        }
        #endregion
    }
}
