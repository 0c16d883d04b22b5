/*
 * Runs the herbal-medicine side of the point-of-sale form. It builds the herbal grid's columns and
 * looks a medicine up by ID, then either adds a new row or raises the quantity of a row already in
 * the list. ComputeChsRow prices one row from its stored base price, the prescription box, the
 * member or public discount, the dose count and the points base. ReChsCompute runs that over every
 * row, renumbers the rows and rebuilds the ticket data and the total, cost and member-balance
 * boxes. The shared IsMember flag picks each row's discount and whether point columns show, and
 * SaveChsConsumption records the totals ReChsCompute last wrote.
 */
using CalmeVik.CSharp.Ctrl;
using CalmeVik.GBMMS.Ctrl;
using CalmeVik.GBMMS.Facade;
using CalmeVik.GBMMS.Model;
using CalmeVik.GBMMS.Windows.POS.Print;
using System;
using System.Data;
using System.Windows.Forms;

namespace CalmeVik.GBMMS.Windows.POS
{
    public partial class SellMedicine : Form
    {
        #region 中药

        /// <summary>
        /// 清空会员
        /// </summary>
        private void ClearMember()
        {
            this.txtUserID.Text = "";
            this.txtCardState.Text = "";
            this.txtName.Text = "";

            this.rdbWoman.Checked = false;
            this.rdbMan.Checked = false;
            // IsMember is reset here and both lists are repriced at once at the public prices,
            // which also hides the point columns.
            IsMember = false;
            ReCompute();
            ReChsCompute();

            // The balance, points and discount boxes are blanked only after the reprice.
            // ReChsCompute parses them only when IsMember is true, so with IsMember already false
            // the reprice never reads these empty strings.
            this.dtpBirthday.Value = "";
            this.txtIdentity.Text = "";
            this.nebFraction.Text = "";
            this.nebCash.Text = "";
            this.nebCurPay.Text = "";
            this.nebAllCash.Text = "";
            this.nebCurFraction.Text = "";
            this.nebAllFraction.Text = "";
            this.nebDiscount.Text = "";
        }

        /// <summary>
        /// 保存中药消费
        /// </summary>
        private void SaveChsConsumption(string id)
        {
            // Builds one consumption record from totals already on screen, so nebChsCost and
            // nebChsAllSum must hold numbers from an earlier ReChsCompute; float.Parse throws on
            // empty text. The dose count goes through Convert.ToInt16, which throws
            // OverflowException for values above 32767.
            Consumption cur = new Consumption();
            cur.ID = id;
            cur.Amount = Convert.ToInt16(nudAmount.Value);
            cur.Cost = float.Parse(nebChsCost.Text);
            // Only the calendar date is kept; DateTime.Now.Date drops the time of day.
            cur.PayDate = DateTime.Now.Date;
            cur.RealPay = float.Parse(nebChsAllSum.Text);
            cur.Worker = UserLogin.UserName;
            cur.IsPrescribe = chkIsPrescribe.Checked;

            sellMedicineFCD.InsertConsumption(cur);
        }

        /// <summary>
        /// 是否存在相同的中药ID号
        /// </summary>
        /// <param name="id"></param>
        private bool IsExistID(string id)
        {
            // Scans the rows in order and stops at the first whose ChsMdcID cell matches. On a
            // match it makes that row's first cell current, which lets UpdateChsRow, reading
            // SelectedRows[0], reach the same row when the grid selects whole rows. A row with a
            // null ChsMdcID value makes ToString throw.
            string rowID;
            foreach (DataGridViewRow r in dgvSellChsList.Rows)
            {
                rowID = r.Cells["ChsMdcID"].Value.ToString();
                if (id == rowID)
                {
                    dgvSellChsList.CurrentCell = r.Cells[0];
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 初始化中药列表
        /// </summary>
        public void InitChsGrid()
        {
            // Rebuilds every column from scratch. Each column's Name is the key the rest of this
            // code uses to read and write cells, so renaming one here means changing every
            // Cells["..."] lookup to match.
            dgvSellChsList.Columns.Clear();
            #region 新建列

            //序号
            DataGridViewTextBoxColumn colID = new DataGridViewTextBoxColumn();
            colID.HeaderText = "序号";
            colID.DataPropertyName = "ID";
            colID.Name = "ID";
            // Every column is made not sortable, so rows stay in the order they were added, which
            // is the order ReChsCompute numbers from 1.
            colID.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colID);

            //中药ID
            DataGridViewTextBoxColumn colChsMdcID = new DataGridViewTextBoxColumn();
            colChsMdcID.HeaderText = "中药ID";
            colChsMdcID.DataPropertyName = "ChsMdcID";
            colChsMdcID.Name = "ChsMdcID";
            colChsMdcID.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colChsMdcID);

            //中药名称
            DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn();
            colName.HeaderText = "中药名称";
            colName.DataPropertyName = "Name";
            colName.Name = "Name";
            colName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colName);

            //产地
            DataGridViewTextBoxColumn colProductionArea = new DataGridViewTextBoxColumn();
            colProductionArea.HeaderText = "产地";
            colProductionArea.DataPropertyName = "ProductionArea";
            colProductionArea.Name = "ProductionArea";
            colProductionArea.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colProductionArea);

            //规格
            DataGridViewTextBoxColumn colStandards = new DataGridViewTextBoxColumn();
            colStandards.HeaderText = "规格";
            colStandards.DataPropertyName = "Standards";
            colStandards.Name = "Standards";
            colStandards.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colStandards);

            //单位
            DataGridViewTextBoxColumn colUnit = new DataGridViewTextBoxColumn();
            colUnit.HeaderText = "单位";
            colUnit.DataPropertyName = "Unit";
            colUnit.Name = "Unit";
            colUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colUnit);

            //价格代码
            DataGridViewTextBoxColumn colPriceCode = new DataGridViewTextBoxColumn();
            colPriceCode.HeaderText = "价格代码";
            colPriceCode.DataPropertyName = "PriceCode";
            colPriceCode.Name = "PriceCode";
            colPriceCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colPriceCode);

            //单位代码
            DataGridViewTextBoxColumn colUnitCode = new DataGridViewTextBoxColumn();
            colUnitCode.HeaderText = "单位代码";
            colUnitCode.DataPropertyName = "UnitCode";
            colUnitCode.Name = "UnitCode";
            colUnitCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colUnitCode);

            //进价
            NumEditDataGridViewColumn colInPrice = new NumEditDataGridViewColumn();
            colInPrice.HeaderText = "进价";
            colInPrice.DataPropertyName = "InPrice";
            colInPrice.Name = "InPrice";
            colInPrice.DecimalLength = 4;
            colInPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colInPrice);

            //零售价
            NumEditDataGridViewColumn colOutPrice = new NumEditDataGridViewColumn();
            colOutPrice.HeaderText = "单价";
            colOutPrice.DataPropertyName = "OutPrice";
            colOutPrice.Name = "OutPrice";
            colOutPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            colOutPrice.DecimalLength = 4;
            this.dgvSellChsList.Columns.Add(colOutPrice);

            //原单价
            NumEditDataGridViewColumn colPrice = new NumEditDataGridViewColumn();
            colPrice.HeaderText = "原单价";
            colPrice.DataPropertyName = "Price";
            colPrice.Name = "Price";
            colPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            colPrice.DecimalLength = 4;
            this.dgvSellChsList.Columns.Add(colPrice);

            //当前库存
            NumEditDataGridViewColumn colCount = new NumEditDataGridViewColumn();
            colCount.HeaderText = "当前库存";
            colCount.DataPropertyName = "Count";
            colCount.Name = "Count";
            colCount.DecimalLength = 0;
            colCount.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colCount);

            //数量
            NumEditDataGridViewColumn colSellCount = new NumEditDataGridViewColumn();
            colSellCount.HeaderText = "数量";
            colSellCount.DataPropertyName = "SellCount";
            colSellCount.Name = "SellCount";
            colSellCount.DecimalLength = 0;
            colSellCount.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colSellCount);

            //剂量
            NumEditDataGridViewColumn colAmount = new NumEditDataGridViewColumn();
            colAmount.HeaderText = "剂量";
            colAmount.DataPropertyName = "Amount";
            colAmount.Name = "Amount";
            colAmount.DecimalLength = 0;
            colAmount.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colAmount);

            //折扣
            NumEditDataGridViewColumn colDiscount = new NumEditDataGridViewColumn();
            // Discount is a percentage that ComputeChsRow divides by 100: 100 means full price,
            // and 90 charges 90 percent of it.
            colDiscount.HeaderText = "折扣";
            colDiscount.DataPropertyName = "Discount";
            colDiscount.Name = "Discount";
            colDiscount.DecimalLength = 2;
            colDiscount.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colDiscount);

            //大众折扣
            NumEditDataGridViewColumn colPeopleDiscount = new NumEditDataGridViewColumn();
            colPeopleDiscount.HeaderText = "大众折扣";
            colPeopleDiscount.DataPropertyName = "PeopleDiscount";
            colPeopleDiscount.Name = "PeopleDiscount";
            colPeopleDiscount.DecimalLength = 2;
            colPeopleDiscount.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colPeopleDiscount);

            //积分基数
            NumEditDataGridViewColumn colFractionBase = new NumEditDataGridViewColumn();
            // FractionBase is the amount of money per point. ComputeChsRow divides the line amount
            // by it and drops the remainder.
            colFractionBase.HeaderText = "积分基数";
            colFractionBase.DataPropertyName = "FractionBase";
            colFractionBase.Name = "FractionBase";
            colFractionBase.DecimalLength = 0;
            colFractionBase.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colFractionBase);

            //积分
            NumEditDataGridViewColumn colFraction = new NumEditDataGridViewColumn();
            colFraction.HeaderText = "积分";
            colFraction.DataPropertyName = "Fraction";
            colFraction.Name = "Fraction";
            colFraction.DecimalLength = 0;
            colFraction.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colFraction);

            //金额
            NumEditDataGridViewColumn colSum = new NumEditDataGridViewColumn();
            colSum.HeaderText = "金额";
            colSum.DataPropertyName = "SUM";
            colSum.Name = "SUM";
            colSum.DecimalLength = 4;
            colSum.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colSum);

            //成本
            NumEditDataGridViewColumn colCost = new NumEditDataGridViewColumn();
            colCost.HeaderText = "成本";
            colCost.DataPropertyName = "Cost";
            colCost.Name = "Cost";
            colCost.DecimalLength = 4;
            colCost.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colCost);

            //是否积分
            DataGridViewTextBoxColumn colIsFraction = new DataGridViewTextBoxColumn();
            colIsFraction.HeaderText = "是否积分";
            colIsFraction.DataPropertyName = "IsFraction";
            colIsFraction.Name = "IsFraction";
            colIsFraction.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colIsFraction);

            //会员折扣
            DataGridViewTextBoxColumn colIsDiscount = new DataGridViewTextBoxColumn();
            colIsDiscount.HeaderText = "会员折扣";
            colIsDiscount.DataPropertyName = "IsDiscount";
            colIsDiscount.Name = "IsDiscount";
            colIsDiscount.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colIsDiscount);

            //入库时间
            DataGridViewTextBoxColumn colInStorageDate = new DataGridViewTextBoxColumn();
            colInStorageDate.HeaderText = "入库时间";
            colInStorageDate.DataPropertyName = "InStorageDate";
            colInStorageDate.Name = "InStorageDate";
            colInStorageDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsList.Columns.Add(colInStorageDate);

            #endregion
            // Display order, widths and visibility are applied only after all columns exist,
            // because ColumnChsSort looks each one up by name.
            ColumnChsSort(); //设置列的属性
        }

        /// <summary>
        /// 设置列的显示顺序
        /// </summary>
        private void ColumnChsSort()
        {
            // DisplayIndex changes only the on-screen order. Cells are addressed by name, so
            // reordering here does not move any value. A name that is not a column returns null
            // and the property set throws.
            dgvSellChsList.Columns["ID"].DisplayIndex = 0; //序号
            dgvSellChsList.Columns["Name"].DisplayIndex = 1; //品名
            dgvSellChsList.Columns["ChsMdcID"].DisplayIndex = 2; //编码

            dgvSellChsList.Columns["Standards"].DisplayIndex = 3; //规格
            dgvSellChsList.Columns["InPrice"].DisplayIndex = 4; //进价
            dgvSellChsList.Columns["OutPrice"].DisplayIndex = 5; //单价
            dgvSellChsList.Columns["Unit"].DisplayIndex = 6; //单位
            dgvSellChsList.Columns["Count"].DisplayIndex = 7; //当前库存
            dgvSellChsList.Columns["SellCount"].DisplayIndex = 8; //数量
            dgvSellChsList.Columns["Discount"].DisplayIndex = 9; //折扣
            dgvSellChsList.Columns["Amount"].DisplayIndex = 10; //剂量
            dgvSellChsList.Columns["SUM"].DisplayIndex = 11; //金额
            dgvSellChsList.Columns["ProductionArea"].DisplayIndex = 12; //产地
            dgvSellChsList.Columns["Cost"].DisplayIndex = 13; //成本
            dgvSellChsList.Columns["UnitCode"].DisplayIndex = 14; //单位代码
            dgvSellChsList.Columns["Fraction"].DisplayIndex = 15; //积分
            dgvSellChsList.Columns["PeopleDiscount"].DisplayIndex = 16; //大众折扣
            dgvSellChsList.Columns["FractionBase"].DisplayIndex = 17; //积分基数
            dgvSellChsList.Columns["IsFraction"].DisplayIndex = 18; //可积分
            dgvSellChsList.Columns["IsDiscount"].DisplayIndex = 19; //可折扣

            dgvSellChsList.Columns["ID"].Width = 40;
            dgvSellChsList.Columns["Name"].Width = 120;
            dgvSellChsList.Columns["Standards"].Width = 80;
            dgvSellChsList.Columns["Unit"].Width = 40;
            dgvSellChsList.Columns["Discount"].Width = 40;
            dgvSellChsList.Columns["OutPrice"].Width = 60;
            dgvSellChsList.Columns["InPrice"].Width = 60;
            dgvSellChsList.Columns["SellCount"].Width = 40;
            dgvSellChsList.Columns["Cost"].Width = 70;
            dgvSellChsList.Columns["SUM"].Width = 70;
            dgvSellChsList.Columns["Amount"].Width = 40;
            dgvSellChsList.Columns["PeopleDiscount"].Width = 50;
            dgvSellChsList.Columns["FractionBase"].Width = 60;
            dgvSellChsList.Columns["Fraction"].Width = 50;
            dgvSellChsList.Columns["IsFraction"].Width = 50;
            dgvSellChsList.Columns["IsDiscount"].Width = 50;
            dgvSellChsList.RowHeadersWidth = 25;

            //不显示
            dgvSellChsList.Columns["Price"].Visible = false;
            dgvSellChsList.Columns["PriceCode"].Visible = false;
            dgvSellChsList.Columns["ChsMdcID"].Visible = false;
            dgvSellChsList.Columns["UnitCode"].Visible = false;
            dgvSellChsList.Columns["Count"].Visible = false;
            dgvSellChsList.Columns["ProductionArea"].Visible = false;
            dgvSellChsList.Columns["InStorageDate"].Visible = false;
            dgvSellChsList.Columns["InPrice"].Visible = false;
            dgvSellChsList.Columns["Cost"].Visible = false;
            dgvSellChsList.Columns["PeopleDiscount"].Visible = false;
            dgvSellChsList.Columns["FractionBase"].Visible = false;
            dgvSellChsList.Columns["Fraction"].Visible = false;
            dgvSellChsList.Columns["IsFraction"].Visible = false;
            dgvSellChsList.Columns["IsDiscount"].Visible = false;
        }

        /// <summary>
        /// 查找中药
        /// </summary>
        private bool FindChsMdcID(string chsMdcID)
        {
            // Returns false and shows a message when the ID is not found, the item is marked
            // unsold, or it has no price. Otherwise it adds a row or bumps an existing one and
            // returns true.
            DataTable dt = sellMedicineFCD.GetSellMdcChsRoom(chsMdcID);
            if (dt.Rows.Count > 0)
            {
                // bool.Parse accepts only "True" or "False" text, ignoring case, so an empty
                // IsUnSell value throws here.
                bool isUnSell = bool.Parse(dt.Rows[0]["IsUnSell"].ToString());
                if (isUnSell)
                {
                    MessageBox.Show("该中药已经停售！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                float outPrice = 0;
                if (dt.Rows[0]["OutPrice"].ToString() != "")
                {
                    outPrice = float.Parse(dt.Rows[0]["OutPrice"].ToString());
                }
                // An empty OutPrice leaves outPrice at 0, so a blank price and a zero price are
                // both refused as unpriced.
                if (outPrice == 0)
                {
                    MessageBox.Show("未定价！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // Scanning an ID already in the list adds one to that row's quantity instead of
                // adding a second row for the same medicine.
                if (IsExistID(chsMdcID))
                {
                    UpdateChsRow();
                }
                else
                {
                    // A new row starts with a quantity of 10. The value goes through txtSellCount
                    // because AddChsRow copies SellCount from that box.
                    txtSellCount.Text = "10";
                    AddChsRow(dt.Rows[0]);
                }
                // The unit price is sent to the serial output only when POSConfig.PoleDisplayer is
                // false. Any exception from it is caught and still returns true, because the row
                // has already been added or updated by then.
                try
                {
                    if (!POSConfig.PoleDisplayer)
                    {
                        SerialPortOutput.UnitPrice(outPrice.ToString("0.00"));
                    }
                }
                catch
                {
                    return true;
                }
            }
            else
            {
                MessageBox.Show("未找到该ID的药品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 重新中药计算
        /// </summary>
        private void ReChsCompute()
        {
            // Renumbers each row from its current position, 1 to n, so the numbers close up after
            // rows are removed. Then it reprices the row.
            foreach (DataGridViewRow row in this.dgvSellChsList.Rows)
            {
                int i = this.dgvSellChsList.Rows.IndexOf(row) + 1;
                row.Cells["ID"].Value = i;
                ComputeChsRow(row);
            }

            // A new TicketData is built on every recompute and holds the grid itself, so a printed
            // ticket uses the rows as they are at print time.
            ticketMdcChsData = new PrintBase.TicketData();
            ticketMdcChsData.ConsumptionID = lblChsConsumptionID.Text;
            ticketMdcChsData.Data = dgvSellChsList;
            // Math.Round on a decimal with no mode rounds halves to even, so a total of 12.345
            // shows as 12.34 and 12.355 as 12.36.
            ticketMdcChsData.Sum = Math.Round((decimal)CommonFCD.GetSum(dgvSellChsList), 2).ToString("0.00");
            nebChsAllSum.Text = ticketMdcChsData.Sum;
            nebChsCost.Text = CommonFCD.GetCost(dgvSellChsList).ToString();

            // For a member, what is due combines both lists: the herbal total plus
            // ticketMdcData.Sum. The balance and points after the sale follow from that. Example:
            // herbal 30.00 plus 20.00 gives nebCurPay 50.00; cash 100 then leaves 50; points 5
            // plus 3 give 8, and with 200 already held the result is 208. ticketMdcData must
            // already exist, and nebCash and nebFraction must hold numbers, or the parses throw.
            if (IsMember)
            {
                ticketMdcChsData.Fraction = CommonFCD.GetFraction(dgvSellChsList).ToString();
                float curPay = float.Parse(nebChsAllSum.Text) + float.Parse(ticketMdcData.Sum);
                nebCurPay.Text = curPay.ToString("0.00");
                float curFraction = float.Parse(ticketMdcChsData.Fraction) + float.Parse(ticketMdcData.Fraction);
                nebCurFraction.Text = curFraction.ToString("0.00");
                nebAllCash.Text = Convert.ToString(float.Parse(nebCash.Text) - float.Parse(nebCurPay.Text));
                nebAllFraction.Text = Convert.ToString(float.Parse(nebFraction.Text) + float.Parse(nebCurFraction.Text));
                dgvSellChsList.Columns["Fraction"].Visible = true;
                dgvSellChsList.Columns["FractionBase"].Visible = true;
            }
            else
            {
                dgvSellChsList.Columns["Fraction"].Visible = false;
                dgvSellChsList.Columns["FractionBase"].Visible = false;
            }
            // The selection handler is called directly with null sender and arguments, so fields
            // tied to the current row are refreshed after the reprice.
            this.dgvSellChsList_SelectionChanged(null, null);
        }

        /// <summary>
        /// 设置剂量
        /// </summary>
        private void SetAmount()
        {
            // Writes the dose count from nudAmount into every row and warns per row when stock is
            // below quantity times doses. Example: 10 per dose over 7 doses needs 70, so a stock
            // of 50 warns. The row is kept either way, and SUM is not recomputed here; it changes
            // only when ComputeChsRow next runs.
            foreach (DataGridViewRow row in this.dgvSellChsList.Rows)
            {
                row.Cells["Amount"].Value = nudAmount.Value;
                float stockCount = float.Parse(row.Cells["Count"].Value.ToString());
                float count = float.Parse(row.Cells["SellCount"].Value.ToString());
                if (stockCount < count * Convert.ToSingle(nudAmount.Value))
                {
                    MessageBox.Show(String.Format("［{0}］库存不足！", row.Cells["Name"].Value.ToString()), "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 中药行更新
        /// </summary>
        /// <param name="curRow"></param>
        private void ComputeChsRow(DataGridViewRow curRow)
        {
            //零售价
            float outPrice = 0;
            // When OutPrice is empty, outPrice stays 0, so the line amount comes out as 0.
            if (curRow.Cells["OutPrice"].Value.ToString() != "")
            {
                // With the prescription box checked, the price is the base Price times
                // SysDispositionFCD.MdcChsDoctor; for example, 2.00 times 1.2 gives 2.40.
                // Unchecked, OutPrice is reset to the base Price. Either way OutPrice is
                // rewritten, so the grid shows the price actually charged.
                if (chkIsPrescribe.Checked)
                {
                    outPrice = float.Parse(curRow.Cells["Price"].Value.ToString());
                    outPrice *= SysDispositionFCD.MdcChsDoctor;
                    curRow.Cells["OutPrice"].Value = outPrice;
                }
                else
                {
                    curRow.Cells["OutPrice"].Value = curRow.Cells["Price"].Value;
                    outPrice = float.Parse(curRow.Cells["OutPrice"].Value.ToString());
                }
            }
            //进货价
            float inPrice = 0;
            // An empty purchase price counts as 0, which makes the line cost 0.
            if (curRow.Cells["InPrice"].Value.ToString() != "")
            {
                inPrice = float.Parse(curRow.Cells["InPrice"].Value.ToString());
            }
            //数量
            float count = 0;
            if (curRow.Cells["SellCount"].Value.ToString() != "")
            {
                count = float.Parse(curRow.Cells["SellCount"].Value.ToString());
            }
            // For a member, an item that allows member discount takes the rate in nebDiscount,
            // where "0" means no discount and becomes 100. Other items take the public discount,
            // where an empty value or "0" also becomes 100. A non-member always takes the public
            // discount.
            if (IsMember)
            {
                //会员折扣
                if (bool.Parse(curRow.Cells["IsDiscount"].Value.ToString()))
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
                else if (curRow.Cells["PeopleDiscount"].Value.ToString() == "0" | curRow.Cells["PeopleDiscount"].Value.ToString() == "")
                {
                    curRow.Cells["Discount"].Value = "100";
                }
                else
                {
                    curRow.Cells["Discount"].Value = curRow.Cells["PeopleDiscount"].Value;
                }
                //积分基数
                if (bool.Parse(curRow.Cells["IsFraction"].Value.ToString()) && curRow.Cells["FractionBase"].Value.ToString() == "")
                {
                    // An empty points base on a points-earning item is set to "0", so the points
                    // step below sees a zero base and leaves Fraction unset instead of parsing
                    // empty text.
                    curRow.Cells["FractionBase"].Value = "0";
                }
            }
            else
            {
                // PeopleDiscount is at least normalised by AddChsRow: an empty or zero source
                // discount is stored as "100" there. This keeps the parse below from failing on
                // rows added that way.
                curRow.Cells["Discount"].Value = curRow.Cells["PeopleDiscount"].Value;
            }
            //折扣
            float discount = float.Parse(curRow.Cells["Discount"].Value.ToString()) / 100;
            //剂量
            int amount = int.Parse(curRow.Cells["Amount"].Value.ToString());
            //金额
            float sum = outPrice * count * discount * amount;
            // Line amount = price × quantity × discount fraction × doses. Example: 2.40 × 10 × 0.9
            // × 7 = 151.2. Cost leaves out the discount: purchase price × quantity × doses.
            curRow.Cells["SUM"].Value = sum;

            //成本
            curRow.Cells["Cost"].Value = inPrice * count * amount;

            //可积分
            if (bool.Parse(curRow.Cells["IsFraction"].Value.ToString()))
            {
                // Points are the line amount divided by the base, with the fraction dropped: 151.2
                // over a base of 10 gives 15. A base that formats as "0.00", including any below
                // 0.005, skips the division and leaves Fraction as it was. Items that do not earn
                // points get 0.
                float fractionBase = 0;
                if (curRow.Cells["FractionBase"].Value != null && curRow.Cells["FractionBase"].Value.ToString() != "")
                {
                    fractionBase = float.Parse(curRow.Cells["FractionBase"].Value.ToString());
                }
                if (fractionBase.ToString("0.00") != "0.00")
                {
                    curRow.Cells["Fraction"].Value = Math.Truncate(Convert.ToDecimal(float.Parse(curRow.Cells["SUM"].Value.ToString()) / fractionBase));
                }
            }
            else
            {
                curRow.Cells["Fraction"].Value = 0;
            }
        }

        /// <summary>
        /// 更新中药的行
        /// </summary>
        private void UpdateChsRow()
        {
            // Adds one to the selected row's quantity and mirrors the new value into txtSellCount.
            // Only that row is repriced; the totals and ticket data change only on the next
            // ReChsCompute. It depends on IsExistID having made the matching row current.
            float count = float.Parse(dgvSellChsList.SelectedRows[0].Cells["SellCount"].Value.ToString());
            count += 1;
            txtSellCount.Text = count.ToString(); //数量加1
            dgvSellChsList.SelectedRows[0].Cells["SellCount"].Value = count;
            ComputeChsRow(dgvSellChsList.SelectedRows[0]);

        }

        /// <summary>
        /// 增加中药行
        /// </summary>
        /// <param name="curRow"></param>
        private void AddChsRow(DataRow curRow)
        {
            // j is the row count before growing, so it is the index of the new last row. The
            // visible number is the new RowCount, which is j plus 1, so a third row gets number 3.
            int j = dgvSellChsList.RowCount;
            this.dgvSellChsList.RowCount += 1;
            this.dgvSellChsList.Rows[j].Cells["ID"].Value = this.dgvSellChsList.RowCount;
            this.dgvSellChsList.Rows[j].Cells["ChsMdcID"].Value = curRow["ID"];
            this.dgvSellChsList.Rows[j].Cells["Name"].Value = curRow["Name"];
            this.dgvSellChsList.Rows[j].Cells["Standards"].Value = curRow["Standards"];
            this.dgvSellChsList.Rows[j].Cells["Unit"].Value = curRow["Unit"];
            this.dgvSellChsList.Rows[j].Cells["InPrice"].Value = curRow["InPrice"];
            this.dgvSellChsList.Rows[j].Cells["OutPrice"].Value = curRow["OutPrice"];
            // The retail price is stored twice: OutPrice is what gets charged, and Price keeps the
            // base that ComputeChsRow multiplies or restores from.
            this.dgvSellChsList.Rows[j].Cells["Price"].Value = curRow["OutPrice"];
            this.dgvSellChsList.Rows[j].Cells["Count"].Value = curRow["Count"];
            this.dgvSellChsList.Rows[j].Cells["SellCount"].Value = txtSellCount.Text;
            this.dgvSellChsList.Rows[j].Cells["Amount"].Value = nudAmount.Value.ToString();
            this.dgvSellChsList.Rows[j].Cells["ProductionArea"].Value = curRow["ProductionArea"];
            this.dgvSellChsList.Rows[j].Cells["UnitCode"].Value = curRow["UnitCode"];
            this.dgvSellChsList.Rows[j].Cells["IsDiscount"].Value = curRow["IsDiscount"];
            this.dgvSellChsList.Rows[j].Cells["IsFraction"].Value = curRow["IsFraction"];
            this.dgvSellChsList.Rows[j].Cells["FractionBase"].Value = curRow["FractionBase"];
            this.dgvSellChsList.Rows[j].Cells["InStorageDate"].Value = curRow["InStorageDate"];
            this.dgvSellChsList.Rows[j].Cells["PriceCode"].Value = curRow["PriceCode"];
            // An empty or zero source discount is stored as a public discount of 100, meaning full
            // price. This keeps later discount parsing from meeting empty text.
            if (curRow["Discount"].ToString() == "" | curRow["Discount"].ToString() == "0")
            {
                this.dgvSellChsList.Rows[j].Cells["PeopleDiscount"].Value = "100";
            }
            else
            {
                this.dgvSellChsList.Rows[j].Cells["PeopleDiscount"].Value = curRow["Discount"];
            }
            // The production area box is filled from the row just added.
            if (dgvSellChsList.Rows[j].Cells["ProductionArea"].Value != null)
            {
                txtProductionArea.Text = dgvSellChsList.Rows[j].Cells["ProductionArea"].Value.ToString();
            }
            ComputeRow(dgvSellChsList.Rows[j]);
            // The new row is made current, so the selection and anything tied to it move to the
            // item just added.
            dgvSellChsList.CurrentCell = dgvSellChsList.Rows[j].Cells[0];
        }

        #endregion

        /// <summary>
        /// 初始化程序
        /// </summary>
        private void SellMedicine_Load(object sender, EventArgs e)
        {
            // Lays out both grids when the form loads. ColumnChsSort finds columns by name, so
            // InitChsGrid must have created them before this runs.
            ColumnSort(); //设置药品列的属性
            ColumnChsSort(); //设置中药列的属性
        }
    }
}
