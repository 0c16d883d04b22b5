/*
 * Searches pharmacy stock and records write-offs and medicine returns for the two kinds, 成药 and
 * 中药: isMdc picks the MdcRoom table keyed by BarCode or the MdcChsRoom table keyed by ID. Each
 * write runs inside DbHelper.InTransaction, so its record insert and the stock change through
 * SellMedicineFCD commit or fail together. Records are stamped with UserLogin.UserName and the
 * current time as "yyyy-MM-dd HH:mm:ss" text. ReturnMedicine reads the sale detail first to work
 * out the refund and how much stock comes back.
 */
using System;
using System.Data;
using CalmeVik.GBMMS.Facade.POS;
using CalmeVik.GBMMS.Facade.SqlHelper;

namespace CalmeVik.GBMMS.Facade
{
    /// <summary>
    /// 药房库存的查询、报损和退药
    /// </summary>
    public static class MdcRoomFCD
    {
        #region 查询
        /// <summary>
        /// 按拼音码、名称或编码（成药条形码 / 中药ID）查找库存，
        /// 列名统一为 Code, Name, Standards, Unit, Count, InPrice, OutPrice
        /// </summary>
        /// <param name="isMdc">true 查成药，false 查中药</param>
        /// <param name="text">拼音码开头、名称的一部分或完整编码</param>
        public static DataTable FindStock(bool isMdc, string text)
        {
            // Only the table and key names are concatenated, each picked from two fixed choices;
            // the search text itself is bound as @text. Example: "bl" matches a ChsCode starting
            // with "bl", a Name containing "bl", or a code exactly equal to "bl".
            string key = isMdc ? "BarCode" : "ID";
            return DbHelper.Query("SELECT " + key + " AS Code, Name, Standards, Unit, Count, InPrice, OutPrice FROM " + (isMdc ? "MdcRoom" : "MdcChsRoom")
                + " WHERE ChsCode LIKE @text || '%' OR Name LIKE '%' || @text || '%' OR " + key + " = @text ORDER BY ChsCode", "@text", text);
        }
        #endregion

        #region 报损
        /// <summary>
        /// 报损：写报损记录并减少库存（同一事务）
        /// </summary>
        /// <param name="isMdc">true 成药，false 中药</param>
        /// <param name="code">成药条形码或中药ID</param>
        public static void Scraps(bool isMdc, string code, float count, string reason)
        {
            // Because ReduceStock's Execute runs on this thread inside the transaction, the
            // ScrapsRecord row and the stock decrease are saved together or not at all.
            DbHelper.InTransaction(delegate
            {
                DbHelper.Execute("INSERT INTO ScrapsRecord (Kind, ItemID, Count, Reason, Worker, ScrapsDate) VALUES (@kind, @item, @count, @reason, @worker, @date)",
                    "@kind", isMdc ? "成药" : "中药", "@item", code, "@count", count, "@reason", reason,
                    "@worker", UserLogin.UserName, "@date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                ReduceStock(isMdc, code, count);
            });
        }
        #endregion

        #region 退药
        /// <summary>
        /// 销售单的明细（ID, ConsumptionID, ItemID, Name, SellCount, Amount, OutPrice, Discount, Sum）
        /// 及每行已退数量 Returned；单号不存在时没有行
        /// </summary>
        public static DataTable GetConsumptionDetail(string consumptionID)
        {
            // Returned adds up all earlier returns for each detail row, and IFNULL turns "none
            // yet" into 0, so the quantity still returnable is SellCount minus Returned.
            return DbHelper.Query("SELECT d.ID, d.ConsumptionID, d.ItemID, d.Name, d.SellCount, d.Amount, d.OutPrice, d.Discount, d.Sum,"
                + " IFNULL((SELECT SUM(r.Count) FROM ReturnedMedicine r WHERE r.DetailID = d.ID), 0) AS Returned"
                + " FROM ConsumptionDetail d WHERE d.ConsumptionID = @id ORDER BY d.ID", "@id", consumptionID);
        }

        /// <summary>
        /// 退药：写退药记录并把药放回库存（同一事务），返回退款金额。
        /// 退药数量与明细的 SellCount 同一单位：中药为每剂的数量，放回库存的是 数量 × 剂数；
        /// 退款 = 该行金额 × 退药数量 / SellCount。
        /// </summary>
        /// <param name="detailID">销售明细 ID</param>
        /// <param name="count">退药数量</param>
        public static float ReturnMedicine(int detailID, float count)
        {
            // Rows[0] throws when detailID doesn't exist; this lookup runs before any transaction
            // begins, so nothing is written in that case.
            DataRow detail = DbHelper.Query("SELECT ConsumptionID, ItemID, SellCount, Amount, Sum FROM ConsumptionDetail WHERE ID = @id", "@id", detailID).Rows[0];
            string consumptionID = detail["ConsumptionID"].ToString();
            string itemID = detail["ItemID"].ToString();
            // The kind comes from the sale ID's prefix: IDs starting with "Z" are 中药 (see
            // GetNewMdcChsConsumptionID), and every other prefix is treated as 成药.
            bool isMdc = !consumptionID.StartsWith("Z");
            // The refund is proportional to the line amount: with Sum 36, SellCount 10 and count
            // 3, refund = 36 × 3 / 10 = 10.8.
            float refund = Convert.ToSingle(detail["Sum"]) * count / Convert.ToSingle(detail["SellCount"]);
            // For 中药, the stock that comes back is the per-dose count times the number of doses:
            // count 3 with Amount 5 puts 15 back into MdcChsRoom.
            float back = isMdc ? count : count * Convert.ToInt32(detail["Amount"]);
            DbHelper.InTransaction(delegate
            {
                DbHelper.Execute("INSERT INTO ReturnedMedicine (ConsumptionID, DetailID, ItemID, Count, RefundMoney, Worker, ReturnDate) VALUES (@id, @detail, @item, @count, @refund, @worker, @date)",
                    "@id", consumptionID, "@detail", detailID, "@item", itemID, "@count", count, "@refund", refund,
                    "@worker", UserLogin.UserName, "@date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                // Passing -back turns ReduceStock's subtraction into an addition.
                ReduceStock(isMdc, itemID, -back);
            });
            return refund;
        }
        #endregion

        /// <summary>
        /// 减少库存（负数为增加）
        /// </summary>
        private static void ReduceStock(bool isMdc, string code, float count)
        {
            // SellMedicineFCD keeps no state, so a new instance each call is enough; its
            // statements join any open transaction because DbHelper keeps the transaction per
            // thread.
            SellMedicineFCD fcd = new SellMedicineFCD();
            if (isMdc)
            {
                fcd.ReduceMdcCount(code, count);
            }
            else
            {
                fcd.ReduceMdcChsCount(code, count);
            }
        }
    }
}
