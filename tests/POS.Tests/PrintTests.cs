/*
 * Tests what the point-of-sale output writes to LPT1 and to the pole display's serial port. xUnit
 * builds a new instance for each test, so the constructor and Dispose wrap every test. The
 * constructor snapshots every public static POSConfig field and the bytes of the executable's
 * config file, then moves into a new temporary directory, so the relative names LPT1 and COM1
 * become files there. Dispose restores the directory, the fields and the file, and deletes the
 * file if it did not exist before. Printed bytes are decoded with code page 936, and column widths
 * are counted in those bytes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CalmeVik.GBMMS.Windows.POS;
using CalmeVik.GBMMS.Windows.POS.Print;
using CalmeVik.GBMMS.Windows.POS.PrintBase;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The receipt printer, cash drawer, pole display and settings: what reaches LPT1 and the display's
    /// serial port. Each test runs in a fresh temporary current directory, where the program's LPT1
    /// and COM1 are, and puts the POSConfig settings and their file back afterwards.
    /// </summary>
    public class PrintTests : IDisposable
    {
        private const string NL = "\r\n";
        /// <summary>
        /// In this encoding a CJK character takes two bytes, so it fills two printer columns.
        /// </summary>
        private static readonly Encoding Gbk = Encoding.GetEncoding(936);

        private readonly string oldDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// A new unique folder for each test instance, so output files from other tests never mix
        /// in.
        /// </summary>
        private readonly string directory = Path.Combine(Path.GetTempPath(), "pos-print-" + Guid.NewGuid().ToString("N"));
        private readonly Dictionary<FieldInfo, object> settings = new Dictionary<FieldInfo, object>();
        private readonly string configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
        private readonly byte[] configBytes;

        public PrintTests()
        {
            foreach (FieldInfo field in typeof(POSConfig).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                settings[field] = field.GetValue(null);
            }
            // Null means no file existed before the test, and Dispose then deletes any file that
            // POSConfig.Save created.
            configBytes = File.Exists(configFile) ? File.ReadAllBytes(configFile) : null;
            Directory.CreateDirectory(directory);
            Environment.CurrentDirectory = directory;
        }

        public void Dispose()
        {
            // Restored first, so later tests start from the original directory.
            Environment.CurrentDirectory = oldDirectory;
            foreach (KeyValuePair<FieldInfo, object> setting in settings)
            {
                setting.Key.SetValue(null, setting.Value);
            }
            if (configBytes != null)
            {
                File.WriteAllBytes(configFile, configBytes);
            }
            else if (File.Exists(configFile))
            {
                File.Delete(configFile);
            }
        }

        private static string Lpt1()
        {
            return Gbk.GetString(File.ReadAllBytes("LPT1"));
        }

        private static string PrintText(Ticket ticket)
        {
            // Deleted first, so the text read back holds only this print's output.
            File.Delete("LPT1");
            new PosPrint(0).Print(ticket);
            return Lpt1();
        }

        /// <summary>
        /// Each space-separated word becomes a column's name and header; rows are added in order
        /// with no empty new-row line.
        /// </summary>
        private static DataGridView Grid(string columns, params object[][] rows)
        {
            DataGridView grid = new DataGridView();
            grid.AllowUserToAddRows = false;
            foreach (string column in columns.Split(' '))
            {
                grid.Columns.Add(column, column);
            }
            foreach (object[] row in rows)
            {
                grid.Rows.Add(row);
            }
            return grid;
        }

        /// <summary>
        /// One medicine line (2 × 12.50 = 25.00) and two herbal lines at 3 doses each: 10 × 0.20 ×
        /// 3 = 6.00 and 5 × 0.50 × 3 = 7.50, totalling 13.50.
        /// </summary>
        private static Ticket NewTicket(MdcType type)
        {
            Ticket ticket = new Ticket();
            ticket.Head = "测试药房";
            ticket.Root1 = "谢谢惠顾！";
            ticket.LoginID = "1";
            ticket.MDCType = type;
            ticket.MdcData = new TicketData();
            ticket.MdcData.ConsumptionID = "M1";
            ticket.MdcData.Data = Grid("Name SellCount OutPrice SUM BatchNumber ProductionFactory EffectiveDate",
                new object[] { "感冒灵颗粒", 2, 12.5f, 25f, "B2301", "华润三九", "2028-06-30" });
            ticket.MdcData.Sum = "25.00";
            ticket.MdcChsData = new TicketData();
            ticket.MdcChsData.ConsumptionID = "C1";
            ticket.MdcChsData.Data = Grid("Name SellCount Amount OutPrice SUM",
                new object[] { "黄芪", 10, 3, 0.2f, 6f }, new object[] { "当归", 5, 3, 0.5f, 7.5f });
            ticket.MdcChsData.Sum = "13.50";
            return ticket;
        }

        [Fact]
        public void SaleWindowPrintsBothListsWithMemberPointsAsGbkTextOnLpt1()
        {
            TestDb.Create();
            // Settings are set before the sale window is built, so printing uses them: batch
            // details, two trailing blank lines and herbs shown only as a summary.
            POSConfig.PosPrinter = 0;
            POSConfig.TicketStyle = 1;
            POSConfig.PosEndBlank = 2;
            POSConfig.ChsDetail = false;
            SellMedicine form = new SellMedicine();
            try
            {
                using (ModalWatcher w = new ModalWatcher())
                {
                    form.Show();
                    // Picks a member by phone, adds a medicine by barcode and a herb by ID on the
                    // herbal tab, then pays by member card.
                    Ui.Get<RadioButton>(form, "rdoPhone").Checked = true;
                    Ui.Get<TextBox>(form, "txtPhone").Text = "13800000001";
                    Ui.Key(form, "txtPhone_KeyDown", Keys.Enter);
                    Ui.Get<TextBox>(form, "txtBarCode").Text = "6901";
                    Ui.Key(form, "txtBarCode_KeyDown", Keys.Enter);
                    Ui.Get<TabControl>(form, "tabSellMdc").SelectedTab = Ui.Get<TabPage>(form, "tabMdcChsPage");
                    Ui.Get<TextBox>(form, "txtChsID").Text = "1001";
                    Ui.Key(form, "txtChsID_KeyDown", Keys.Enter);
                    Ui.Get<ComboBox>(form, "cboPayWay").Text = "会员卡";

                    // Printing must not raise any message box.
                    Ui.Call(form, "mnuPrintToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.Empty(w.Texts);
                }

                string text = Lpt1();
                // The total is the medicine sum plus the herbal sum.
                float sum = float.Parse(Ui.Get<TextBox>(form, "nebAllSum").Text) + float.Parse(Ui.Get<TextBox>(form, "nebChsAllSum").Text);
                // The header is centred on 32 columns: (32 − its byte count) / 2 leading spaces,
                // rounded down by integer division.
                Assert.StartsWith(new string(' ', (32 - Gbk.GetByteCount(POSConfig.User_PosHead)) / 2) + POSConfig.User_PosHead + NL
                    + "成药单号: " + Ui.Get<Label>(form, "lblConsumptionID").Text + NL
                    + "中药单号: " + Ui.Get<Label>(form, "lblChsConsumptionID").Text + NL
                    + "收银员: " + CalmeVik.GBMMS.Facade.UserLogin.UserID + NL, text);
                // The medicine line is followed by its batch line, as TicketStyle 1 requires.
                Assert.Matches(NL + "感冒灵颗粒 +1 +[0-9.]+ +" + Regex.Escape(Ui.Get<TextBox>(form, "nebAllSum").Text) + NL + "  批号: B2301" + NL, text);
                // With ChsDetail off, the herbs print as a one-line summary of kinds and doses.
                Assert.Matches(NL + Regex.Escape("[中药]") + NL + "中药饮片 共 1 味  [0-9]+ 剂" + NL, text);
                // Right-aligned to fill 32 bytes: "合计:" is 5 bytes, and 5 + 27 = 32; "本次积分:" is 9
                // bytes, and 9 + 23 = 32.
                Assert.Contains(NL + "合计:" + sum.ToString("0.00").PadLeft(27) + NL, text);
                Assert.Contains(NL + "本次积分:" + Ui.Get<TextBox>(form, "nebCurFraction").Text.PadLeft(23) + NL, text);
                Assert.Contains(NL + "累计积分:" + Ui.Get<TextBox>(form, "nebAllFraction").Text.PadLeft(23) + NL, text);
                // Ends with the last footer line and then, with PosEndBlank 2, two blank lines.
                Assert.EndsWith(POSConfig.User_PosRoot3 + NL + NL + NL, text);
            }
            finally
            {
                //not disposed: under Mono disposing a sale window that still has lines throws in ReCompute
                form.Hide();
            }
        }

        /// <summary>
        /// Style 0 adds no detail, 1 the batch, 2 the maker, and 3 the expiry date followed by the
        /// maker.
        /// </summary>
        [Theory]
        [InlineData(0, new string[0])]
        [InlineData(1, new[] { "  批号: B2301" })]
        [InlineData(2, new[] { "  厂商: 华润三九" })]
        [InlineData(3, new[] { "  有效期: 2028-06-30", "  厂商: 华润三九" })]
        public void MedicineReceiptAddsTheDetailsOfItsStyle(int style, string[] details)
        {
            Ticket ticket = NewTicket(MdcType.Mdc);
            ticket.MdcData.Style = style;
            // 78mm paper gives 42-column lines: "感冒灵颗粒" is 10 bytes, plus 14 spaces, plus the 18
            // characters of counts and prices makes 42, and the rule is 42 dashes.
            ticket.PaperSize = "78mm";
            ticket.Pay = ticket.RealPay = "30.00";
            ticket.Givesmall = "5.00";
            ticket.PayWay = "现金";

            string text = PrintText(ticket);

            string item = "感冒灵颗粒" + new string(' ', 14) + "2   12.50    25.00" + NL;
            Assert.Contains(NL + "单号: M1" + NL, text);
            Assert.Contains(NL + item + string.Concat(details.Select(d => d + NL)) + new string('-', 42) + NL, text);
            // A medicine-only ticket leaves out the herbal list, and without a member it prints no
            // points.
            Assert.DoesNotContain("黄芪", text);
            Assert.DoesNotContain("积分", text);
            // Label plus padding fills 42 bytes: 5 + 37 for amounts, and 9 bytes for "付款方式:" plus
            // 31 characters, where the two CJK characters count as 4 bytes, giving 9 + 33 = 42.
            Assert.Contains(NL + "合计:" + "25.00".PadLeft(37) + NL + "应收:" + "30.00".PadLeft(37) + NL + "实收:" + "30.00".PadLeft(37)
                + NL + "找零:" + "5.00".PadLeft(37) + NL + "付款方式:" + "现金".PadLeft(31) + NL, text);
            Assert.EndsWith("谢谢惠顾！" + NL, text);
        }

        [Fact]
        public void HerbalReceiptListsTheHerbsOnlyWhenDetailed()
        {
            Ticket ticket = NewTicket(MdcType.Chs);
            ticket.IsChsDetail = false;
            // The summary counts 2 herb kinds and 3 doses; the per-dose amount is 13.50 / 3 =
            // 4.50.
            string summary = PrintText(ticket);
            Assert.Contains(NL + "单号: C1" + NL + "收银员: 1" + NL, summary);
            Assert.Contains(NL + "中药饮片 共 2 味  3 剂" + NL + "每剂金额:" + "4.50".PadLeft(23) + NL, summary);
            Assert.DoesNotContain("黄芪", summary);
            Assert.DoesNotContain("感冒灵", summary);

            ticket.IsChsDetail = true;
            string detail = PrintText(ticket);
            // Herbal lines fill 32 bytes: 4 + 9 spaces + 19 = 32, and 4 + 10 spaces + 18 = 32.
            Assert.Contains(NL + "黄芪" + new string(' ', 9) + "10    0.20     6.00" + NL
                + "当归" + new string(' ', 10) + "5    0.50     7.50" + NL + "共 2 味  3 剂" + NL, detail);
            Assert.Contains(NL + "合计:" + "13.50".PadLeft(27) + NL, detail);

            // Both lists print under section headings with their own subtotals, and the total is
            // 25.00 + 13.50 = 38.50.
            ticket.MDCType = MdcType.All;
            string both = PrintText(ticket);
            Assert.Contains(NL + "[成药]" + NL, both);
            Assert.Contains(NL + "小计:" + "25.00".PadLeft(27) + NL, both);
            Assert.Contains(NL + "小计:" + "13.50".PadLeft(27) + NL, both);
            Assert.Contains(NL + "合计:" + "38.50".PadLeft(27) + NL, both);
        }

        [Fact]
        public void EveryDrawerModelSendsItsOwnKickToLpt1()
        {
            List<string> kicks = new List<string>();
            // Drawer types 0 to 9, each written to a freshly deleted LPT1.
            for (int type = 0; type < 10; type++)
            {
                File.Delete("LPT1");
                new PosPrint(0).OpenCashBox(type, "LPT1");
                kicks.Add(BitConverter.ToString(File.ReadAllBytes("LPT1")));
            }
            // Type 0's bytes are pinned exactly; the other types are only required to differ from
            // one another.
            Assert.Equal("1B-70-00-19-FA", kicks[0]);
            Assert.Equal(10, kicks.Distinct().Count());
        }

        [Fact]
        public void PoleDisplayGetsEachAmountWithItsLightAndTheDrawerKicksOnItsPort()
        {
            // Fails early with a message when the pty shim is not preloaded.
            Assert.True((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("ptyshim"),
                "Mono's SerialPort needs the pty shim: run the tests with stubs/devices.sh sourced");
            // socat creates a pseudo-terminal linked as COM1 in the test directory and appends
            // everything written to it to display.bin.
            ProcessStartInfo start = new ProcessStartInfo("socat", "-u pty,raw,echo=0,link=COM1 OPEN:display.bin,creat,append");
            start.UseShellExecute = false;
            start.WorkingDirectory = directory;
            using (Process socat = Process.Start(start))
            {
                try
                {
                    // Waits up to 100 × 50 ms = 5 s for the COM1 link to appear.
                    for (int i = 0; i < 100 && !File.Exists("COM1"); i++)
                    {
                        Thread.Sleep(50);
                    }
                    SerialPortOutput.PortName = "COM1";
                    SerialPortOutput.Init();
                    SerialPortOutput.Clear();
                    SerialPortOutput.UnitPrice("12.50");
                    SerialPortOutput.Sum("99230.34");
                    SerialPortOutput.RealPay("100");
                    SerialPortOutput.GiveSmall("-2.5");
                    SerialPortOutput.AllBlack();
                    new PosPrint(1).OpenCashBox(0, "COMN");
                    // Both drawer calls are expected in display.bin after the display bytes: first
                    // the same bytes type 0 writes to LPT1, then type 9's byte.
                    new PosPrint(1).OpenCashBox(9, "COM1");

                    string expected = "\x1B@" + "\x0C" + "\x1Bs1\x1BQA12.50\r" + "\x1Bs2\x1BQA99230.34\r" + "\x1Bs3\x1BQA100\r"
                        + "\x1Bs4\x1BQA-2.5\r" + "\x1Bs0\x0C" + "\x1Bp\x00\x19\xFA" + "\x07";
                    string received = "";
                    // Polls for up to 5 s until at least the expected number of bytes has arrived.
                    for (int i = 0; i < 100 && received.Length < expected.Length; i++)
                    {
                        Thread.Sleep(50);
                        // Each byte maps to one char, so escape and high bytes compare exactly,
                        // without any text decoding.
                        received = File.Exists("display.bin") ? new string(File.ReadAllBytes("display.bin").Select(b => (char)b).ToArray()) : "";
                    }
                    Assert.Equal(expected, received);
                }
                finally
                {
                    // Killed so the pseudo-terminal does not outlive the test.
                    socat.Kill();
                }
            }
        }

        [Fact]
        public void SavedSettingsAreLoadedBack()
        {
            // Each setting gets a value that can be told apart, so a field that is not saved or
            // not loaded would show up.
            POSConfig.User_PosHead = "测试药房";
            POSConfig.PosPrinter = 0;
            POSConfig.PayedPrint = true;
            POSConfig.CashBoxType = 7;
            POSConfig.CashBoxPort = "COMN";
            POSConfig.CashBoxEnable = false;
            POSConfig.PaySound = true;
            POSConfig.PaperSize = "78mm";
            POSConfig.User_Address = "成都";
            POSConfig.User_PosRoot1 = "一";
            POSConfig.User_PosRoot2 = "二";
            POSConfig.User_PosRoot3 = "三";
            POSConfig.User_Telephone = "123";
            POSConfig.TicketStyle = 3;
            POSConfig.PosEndBlank = 4;
            POSConfig.ChsDetail = false;
            POSConfig.PoleDisplayer = false;
            POSConfig.PoleDisplayerPort = "COM3";
            FieldInfo[] fields = typeof(POSConfig).GetFields(BindingFlags.Public | BindingFlags.Static);
            // Snapshot of what Save should persist.
            object[] saved = fields.Select(f => f.GetValue(null)).ToArray();
            POSConfig.Save();

            // Fields are reset to their pre-test values, so the equality below can only hold if
            // Load reads them back from the saved file.
            foreach (FieldInfo field in fields)
            {
                field.SetValue(null, settings[field]);
            }
            POSConfig.Load();

            // Compares element by element, in field order.
            Assert.Equal(saved, fields.Select(f => f.GetValue(null)).ToArray());
        }
    }
}
