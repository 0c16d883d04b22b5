/*
 * Data access for the point-of-sale screen: stock lookups and decreases, member lookups and point
 * updates, sale numbering, records for sales, sale lines and guides, a cashier's takings, and the
 * pay-way and guide lists. Every method is a single DbHelper call, so a caller that needs several
 * writes to succeed together wraps them in DbHelper.InTransaction, as MdcRoomFCD does. Money
 * values go through Money before binding, and list queries are turned into Bind items by ToBinds.
 */
using System;
using System.Data;
using CalmeVik.GBMMS.Facade.SqlHelper;
using CalmeVik.GBMMS.Model;

namespace CalmeVik.GBMMS.Facade.POS
{
    /// <summary>
    /// 前台销售的数据访问
    /// </summary>
    public class SellMedicineFCD
    {
        #region 库存
        /// <summary>
        /// 按条形码取成药
        /// </summary>
        public DataTable GetSell(string barCode)
        {
            // Returns every column of the matching MdcRoom rows; an unknown barcode gives an empty
            // table rather than null.
            return DbHelper.Query("SELECT * FROM MdcRoom WHERE BarCode = @code", "@code", barCode);
        }

        /// <summary>
        /// 按条形码取成药库存信息
        /// </summary>
        public DataTable GetSellMdcRoom(string barCode)
        {
            return GetSell(barCode);
        }

        /// <summary>
        /// 按ID取中药
        /// </summary>
        public DataTable GetSellMdcChsRoom(string chsMdcID)
        {
            return DbHelper.Query("SELECT * FROM MdcChsRoom WHERE ID = @id", "@id", chsMdcID);
        }

        /// <summary>
        /// 按拼音码或名称检索成药（Code 为条形码）
        /// </summary>
        public Bind[] GetMdcRoomByChsCode(string chsCode)
        {
            // A prefix match on ChsCode or a substring match on Name, sorted by ChsCode; the first
            // selected column becomes Bind.Code and the second Bind.Name.
            return ToBinds(DbHelper.Query("SELECT BarCode, Name FROM MdcRoom WHERE ChsCode LIKE @code || '%' OR Name LIKE '%' || @code || '%' ORDER BY ChsCode", "@code", chsCode));
        }

        /// <summary>
        /// 按拼音码或名称检索中药（Code 为中药ID）
        /// </summary>
        public Bind[] GetMdcChsRoomByChsCode(string chsCode)
        {
            return ToBinds(DbHelper.Query("SELECT ID, Name FROM MdcChsRoom WHERE ChsCode LIKE @code || '%' OR Name LIKE '%' || @code || '%' ORDER BY ChsCode", "@code", chsCode));
        }

        /// <summary>
        /// 减少成药库存
        /// </summary>
        public void ReduceMdcCount(string barCode, float count)
        {
            // The stock is subtracted directly with no lower limit, so a negative count adds
            // stock, which is how MdcRoomFCD.ReturnMedicine puts returned medicine back.
            DbHelper.Execute("UPDATE MdcRoom SET Count = Count - @count WHERE BarCode = @code", "@count", count, "@code", barCode);
        }

        /// <summary>
        /// 减少中药库存
        /// </summary>
        public void ReduceMdcChsCount(string id, float count)
        {
            DbHelper.Execute("UPDATE MdcChsRoom SET Count = Count - @count WHERE ID = @id", "@count", count, "@id", id);
        }
        #endregion

        #region 会员
        /// <summary>
        /// 按卡号取会员
        /// </summary>
        public DataTable GetMemberCardByID(string id)
        {
            // Returns all columns; an unknown card gives an empty table.
            return DbHelper.Query("SELECT * FROM MemberCard WHERE ID = @value", "@value", id);
        }

        /// <summary>
        /// 按身份证号取会员
        /// </summary>
        public DataTable GetMemberCardByIdentity(string identity)
        {
            return DbHelper.Query("SELECT * FROM MemberCard WHERE IdentityCard = @value", "@value", identity);
        }

        /// <summary>
        /// 按手机号取会员
        /// </summary>
        public DataTable GetMemberCardByPhone(string phone)
        {
            return DbHelper.Query("SELECT * FROM MemberCard WHERE Phone = @value", "@value", phone);
        }

        /// <summary>
        /// 结帐后更新会员积分，并从卡内余额扣除卡付金额
        /// </summary>
        public void UpdateMemberCard(string id, float fraction, float cardPay)
        {
            // Fraction is replaced by the given total, not added to, while Cash is reduced by
            // cardPay; passing cardPay 0 updates only the points.
            DbHelper.Execute("UPDATE MemberCard SET Fraction = @fraction, Cash = Cash - @pay WHERE ID = @id", "@fraction", fraction, "@pay", Money(cardPay), "@id", id);
        }
        #endregion

        #region 销售单
        /// <summary>
        /// 新的成药销售单号：X + 日期 + 四位流水号
        /// </summary>
        public string GetNewMdcConsumptionID()
        {
            return GetNewConsumptionID("X");
        }

        /// <summary>
        /// 新的中药销售单号：Z + 日期 + 四位流水号
        /// </summary>
        public string GetNewMdcChsConsumptionID()
        {
            return GetNewConsumptionID("Z");
        }

        /// <summary>
        /// Numbering restarts each day per prefix: the highest ID with today's prefix is cut after
        /// the prefix and incremented, so a maximum ending in 0041 gives 0042, and no sale yet
        /// today gives 0001.
        /// </summary>
        private string GetNewConsumptionID(string kind)
        {
            string prefix = kind + DateTime.Now.ToString("yyyyMMdd");
            // MAX compares the IDs as text, which sorts them in number order only while every
            // suffix has the same four digits.
            object max = DbHelper.Scalar("SELECT MAX(ID) FROM Consumption WHERE ID LIKE @prefix || '%'", "@prefix", prefix);
            int no = (max == null || max == DBNull.Value) ? 1 : int.Parse(max.ToString().Substring(prefix.Length)) + 1;
            return prefix + no.ToString("0000");
        }

        /// <summary>
        /// 保存销售单
        /// </summary>
        public void InsertConsumption(Consumption consumption)
        {
            // PayDate is stored as date-only "yyyy-MM-dd" text, the form GetUserPaySum compares
            // against; IsPrescribe is stored as the text "True" or "False".
            DbHelper.Execute("INSERT INTO Consumption (ID, Amount, Cost, PayDate, RealPay, Worker, IsPrescribe) VALUES (@id, @amount, @cost, @date, @pay, @worker, @prescribe)",
                "@id", consumption.ID, "@amount", consumption.Amount, "@cost", Money(consumption.Cost), "@date", consumption.PayDate.ToString("yyyy-MM-dd"),
                "@pay", Money(consumption.RealPay), "@worker", consumption.Worker, "@prescribe", consumption.IsPrescribe.ToString());
        }

        /// <summary>
        /// 保存销售明细
        /// </summary>
        public void InsertConsumptionDetail(string consumptionID, string itemID, string name, float sellCount, int amount, float outPrice, float discount, float sum, float cost)
        {
            DbHelper.Execute("INSERT INTO ConsumptionDetail (ConsumptionID, ItemID, Name, SellCount, Amount, OutPrice, Discount, Sum, Cost) VALUES (@id, @item, @name, @count, @amount, @price, @discount, @sum, @cost)",
                "@id", consumptionID, "@item", itemID, "@name", name, "@count", sellCount, "@amount", amount, "@price", Money(outPrice), "@discount", Money(discount), "@sum", Money(sum), "@cost", Money(cost));
        }

        /// <summary>
        /// 保存导购记录
        /// </summary>
        public void InsertGuideRecord(string consumptionID, int sellerID)
        {
            DbHelper.Execute("INSERT INTO GuideRecord (ConsumptionID, GuideID, RecordDate) VALUES (@id, @guide, @date)",
                "@id", consumptionID, "@guide", sellerID, "@date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        /// <summary>
        /// 收银员当天的收款（成药以 X 开头，中药以 Z 开头），减去当天的退款
        /// </summary>
        public float GetUserPaySum(string worker, string kind)
        {
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            // Net takings: the cashier's RealPay for today's sales with this prefix, minus today's
            // refunds on sale IDs with the same prefix; substr keeps the date part of ReturnDate,
            // and each side counts as 0 when empty. Example: sales 120.5 and refunds 10.8 give
            // 109.7.
            object sum = DbHelper.Scalar("SELECT IFNULL((SELECT SUM(RealPay) FROM Consumption WHERE Worker = @worker AND PayDate = @date AND ID LIKE @kind || '%'), 0)"
                + " - IFNULL((SELECT SUM(RefundMoney) FROM ReturnedMedicine WHERE Worker = @worker AND substr(ReturnDate, 1, 10) = @date AND ConsumptionID LIKE @kind || '%'), 0)",
                "@worker", worker, "@date", today, "@kind", kind);
            return Convert.ToSingle(sum);
        }
        #endregion

        #region 付款方式、导购员
        /// <summary>
        /// 付款方式
        /// </summary>
        public Bind[] GetPayWays()
        {
            // Codes and names come back in Code order as Bind items for a ComboBox.
            return ToBinds(DbHelper.Query("SELECT Code, Name FROM PayWay ORDER BY Code"));
        }

        /// <summary>
        /// 导购员，第一项为“无”
        /// </summary>
        public Bind[] GetGuides()
        {
            return ToBinds(DbHelper.Query("SELECT ID, Name FROM Guide ORDER BY ID"));
        }
        #endregion

        /// <summary>
        /// 金额按 float 的有效位保存（避免 34.8 存成 34.7999992）
        /// </summary>
        private static double Money(float value)
        {
            // Converting float to decimal rounds to the float's significant digits, and that value
            // is then widened to double, so the stored number is the short decimal the user saw
            // rather than the float's exact binary value.
            return (double)(decimal)value;
        }

        /// <summary>
        /// Columns are taken by position, not by name: column 0 becomes Code and column 1 becomes
        /// Name, both through ToString, so a NULL becomes an empty string.
        /// </summary>
        private static Bind[] ToBinds(DataTable table)
        {
            Bind[] binds = new Bind[table.Rows.Count];
            for (int i = 0; i < binds.Length; i++)
            {
                binds[i] = new Bind(table.Rows[i][0].ToString(), table.Rows[i][1].ToString());
            }
            return binds;
        }
    }
}
