/*
 * Exercises the stock lookup, scrap and return dialogs the same way, by setting named controls and
 * calling their handlers through Ui, with ModalWatcher collecting the messages they show. Enter
 * and Ok repeat the dialogs' shared steps of searching and confirming a count, Sale writes a
 * finished one-line sale directly through SellMedicineFCD so a return has a sale to refer to, and
 * Stock reads the stock left in the database. Tests that change data call TestDb.Create first; the
 * permission test only builds a dialog.
 */
using System;
using System.Windows.Forms;
using CalmeVik.GBMMS.Ctrl;
using CalmeVik.GBMMS.Facade;
using CalmeVik.GBMMS.Facade.POS;
using CalmeVik.GBMMS.Model;
using CalmeVik.GBMMS.Windows.BaseCommon;
using CalmeVik.GBMMS.Windows.Find;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// 查询、报损、退药三个对话框
    /// </summary>
    public class StockDialogTests
    {
        /// <summary>
        /// Enters text into the dialog's box, presses Enter there and selects the first row of the list.
        /// </summary>
        private static DataGridView Enter(Form frm, string box, string text, string grid)
        {
            Ui.Get<TextBox>(frm, box).Text = text;
            Ui.Key(frm, box + "_KeyDown", Keys.Enter);
            DataGridView list = Ui.Get<DataGridView>(frm, grid);
            // A search with no match leaves the grid empty, so no row is selected and later steps
            // act on nothing.
            if (list.Rows.Count > 0)
            {
                list.Rows[0].Selected = true;
            }
            return list;
        }

        /// <summary>
        /// Types a quantity and presses the dialog's OK button.
        /// </summary>
        private static void Ok(Form frm, string count)
        {
            Ui.Get<EditNumBox>(frm, "nebCount").Text = count;
            Ui.Call(frm, "btnOk_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// A sale of one line, saved through the sale window's facade.
        /// </summary>
        private static string Sale(bool isMdc, string item, float sellCount, short amount, float sum)
        {
            SellMedicineFCD fcd = new SellMedicineFCD();
            // The kind of sale decides which ID generator is used: one for medicines, one for
            // herbal prescriptions.
            string id = isMdc ? fcd.GetNewMdcConsumptionID() : fcd.GetNewMdcChsConsumptionID();
            fcd.InsertConsumption(new Consumption { ID = id, Amount = amount, Cost = sum / 2, PayDate = DateTime.Now.Date, RealPay = sum, Worker = UserLogin.UserName });
            // The unit price is the sum spread over count and doses: 6 over 10 per dose for 3
            // doses gives 0.2 each.
            fcd.InsertConsumptionDetail(id, item, item, sellCount, amount, sum / sellCount / amount, 100, sum, sum / 2);
            return id;
        }

        private static int Stock(string table, string key, string code)
        {
            return Convert.ToInt32(TestDb.Scalar("SELECT Count FROM " + table + " WHERE " + key + " = @code", "@code", code));
        }

        [Fact]
        public void FindListsStockByPinyinCode()
        {
            TestDb.Create();
            // The first constructor argument is false here, and the permission is built with true;
            // the pinyin code lists one herb with 1000 in stock and an in-price of 0.1.
            using (FindSellFrm frm = new FindSellFrm(false, new MdcRoomPermission(true)))
            {
                DataGridView grid = Enter(frm, "txtFind", "hq", "dgvStock");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("黄芪", grid.Rows[0].Cells["Name"].Value);
                Assert.Equal(1000, Convert.ToInt32(grid.Rows[0].Cells["Count"].Value));
                Assert.Equal(0.1, Convert.ToDouble(grid.Rows[0].Cells["InPrice"].Value), 3);
            }
        }

        [Fact]
        public void FindHidesInPriceWithoutPermission()
        {
            // Only ViewOutPrice is granted, so the grid hides the in-price column and keeps the
            // out-price column.
            MdcRoomPermission per = new MdcRoomPermission();
            per.ViewOutPrice = true;
            using (FindSellFrm frm = new FindSellFrm(true, per))
            {
                DataGridView grid = Ui.Get<DataGridView>(frm, "dgvStock");
                Assert.False(grid.Columns["InPrice"].Visible);
                Assert.True(grid.Columns["OutPrice"].Visible);
            }
        }

        [Fact]
        public void ScrapsRecordsAndLowersHerbalStock()
        {
            TestDb.Create();
            using (ModalWatcher w = new ModalWatcher())
            using (ScrapsMdcFrm frm = new ScrapsMdcChsFrm(new MdcRoomPermission()))
            {
                DataGridView grid = Enter(frm, "txtFind", "1002", "dgvStock");
                Ui.Get<TextBox>(frm, "txtReason").Text = "受潮";
                // Scrapping 30 of herb 1002 shows no message, lowers its stock from 800 to 770 in
                // both the table and the grid, and writes one scrap record.
                Ok(frm, "30");
                Assert.Empty(w.Texts);
                Assert.Equal(770, Stock("MdcChsRoom", "ID", "1002"));
                Assert.Equal(770, Convert.ToInt32(grid.Rows[0].Cells["Count"].Value));
                Assert.Equal("中药|1002|30|受潮|张三", TestDb.Scalar("SELECT Kind || '|' || ItemID || '|' || CAST(Count AS INTEGER) || '|' || Reason || '|' || Worker FROM ScrapsRecord"));
            }
        }

        [Fact]
        public void ReturnPutsStockBackAndLowersTheCashiersTakings()
        {
            TestDb.Create();
            string herbal = Sale(false, "1001", 10, 3, 6);
            string mdc = Sale(true, "6901", 2, 1, 25);
            using (ModalWatcher w = new ModalWatcher())
            using (ReturnedMedicineFrm frm = new ReturnedMedicineFrm())
            {
                // herbs: 4 of the 10 per dose, over 3 doses
                DataGridView grid = Enter(frm, "txtConsumptionID", herbal, "dgvDetail");
                // 4 per dose over 3 doses puts 12 back, so 1000 becomes 1012, and at 0.2 each the
                // refund is 2.40.
                Ok(frm, "4");
                Assert.Equal(1012, Stock("MdcChsRoom", "ID", "1001"));
                Assert.Equal(4, Convert.ToInt32(grid.Rows[0].Cells["Returned"].Value));

                Enter(frm, "txtConsumptionID", mdc, "dgvDetail");
                // Returning one 6901 from the sale of two for 25 refunds 12.50 and takes stock
                // from 100 to 101.
                Ok(frm, "1");
                Assert.Equal(101, Stock("MdcRoom", "BarCode", "6901"));

                Assert.Equal(new[] { "退药成功，应退金额 2.40 元。", "退药成功，应退金额 12.50 元。" }, w.Texts);
                // 3.6 equals the herbal sale's 6 less its 2.40 refund.
                Assert.Equal(3.6, new SellMedicineFCD().GetUserPaySum(UserLogin.UserName, "Z"), 3);
                Assert.Equal("张三", TestDb.Scalar("SELECT Worker FROM ReturnedMedicine WHERE ConsumptionID = @id", "@id", mdc));
            }
        }

        [Fact]
        public void RefusesUnknownSaleOverReturnAndBadScrapCounts()
        {
            TestDb.Create();
            string id = Sale(true, "6902", 2, 1, 19.6f);
            using (ModalWatcher w = new ModalWatcher())
            {
                using (ReturnedMedicineFrm frm = new ReturnedMedicineFrm())
                {
                    // An unknown sale number shows one message; the real sale then allows one of
                    // its two 6902 to be returned for 9.80.
                    Enter(frm, "txtConsumptionID", "X000", "dgvDetail");
                    Enter(frm, "txtConsumptionID", id, "dgvDetail");
                    Ok(frm, "1");
                    // After that return only 1 remains returnable, so 2 and 0 are refused and no
                    // second return row is written.
                    Enter(frm, "txtConsumptionID", id, "dgvDetail");
                    Ok(frm, "2");
                    Ok(frm, "0");
                }
                using (ScrapsMdcFrm frm = new ScrapsMdcFrm(new MdcRoomPermission()))
                {
                    // 6903 has 20 in stock, so 0 and 21 are both refused and the stock and scrap
                    // records stay unchanged.
                    Enter(frm, "txtFind", "6903", "dgvStock");
                    Ok(frm, "0");
                    Ok(frm, "21");
                }
                Assert.Equal(new[] { "销售单号 X000 不存在！", "退药成功，应退金额 9.80 元。", "退药数量必须大于 0 且不超过可退数量 1！",
                    "退药数量必须大于 0 且不超过可退数量 1！", "报损数量必须大于 0 且不超过库存 20！", "报损数量必须大于 0 且不超过库存 20！" }, w.Texts);
            }
            Assert.Equal(1L, TestDb.Scalar("SELECT COUNT(*) FROM ReturnedMedicine"));
            Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM ScrapsRecord"));
            Assert.Equal(20, Stock("MdcRoom", "BarCode", "6903"));
        }
    }
}
