/*
 * Lays out a receipt as a list of text lines padded to a fixed character width, then sends it
 * either as GBK bytes to the LPT1 port or, for driver printing, draws it onto a bitmap and prints
 * it through a PrintDocument sized to the receipt. GetLines is the single layout path: it reads a
 * Ticket's header, sales grids, totals and footer and relies on the padding helpers. Widths are
 * counted in GBK bytes, so a Chinese character takes two columns. Print, both TestPrint overloads
 * and GetPrintTXT differ only in whether sample rows fill a missing grid and where the lines go.
 * OpenCashBox sends one of the fixed drawer commands to a chosen port.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using CalmeVik.GBMMS.Windows.POS.PrintBase;

namespace CalmeVik.GBMMS.Windows.POS.Print
{
    /// <summary>
    /// 小票打印机和钱箱：0 为接在打印口（LPT1）上的文本小票打印机，1 为经系统打印驱动打印
    /// </summary>
    public class PosPrint
    {
        #region 常量
        /// <summary>
        /// 文本打印机所接的打印口
        /// </summary>
        private const string PRINTER_PORT = "LPT1";
        /// <summary>
        /// 小票打印机的汉字编码（GBK）
        /// </summary>
        private const int CODE_PAGE = 936;
        /// <summary>
        /// 行尾
        /// </summary>
        private const string NEW_LINE = "\r\n";
        /// <summary>
        /// 数量、单价、金额三列的宽度（字符，一个汉字占两个字符）
        /// </summary>
        private const int COUNT_WIDTH = 5;
        /// <summary>
        /// The three numeric columns take 22 characters together, leaving the rest for the name: 10
        /// of 32 on the default paper, 20 of 42 on 78mm, 42 of 64 on 120mm.
        /// </summary>
        private const int PRICE_WIDTH = 8;
        private const int SUM_WIDTH = 9;
        /// <summary>
        /// 驱动打印时的页边距（百分之一英寸）
        /// </summary>
        private const int MARGIN = 8;
        /// <summary>
        /// 驱动打印时小票图像的分辨率（点每英寸）
        /// </summary>
        private const int IMAGE_DPI = 200;
        /// <summary>
        /// 钱箱串口的波特率
        /// </summary>
        private const int CASHBOX_BAUD_RATE = 9600;

        /// <summary>
        /// 十种钱箱型号的开钱箱指令（ESC/POS 脉冲指令的各种变体），下标即设置窗口“型号”的序号
        /// </summary>
        private static readonly byte[][] CashBoxCommands = new byte[][]
        {
            new byte[] { 0x1B, 0x70, 0x00, 0x19, 0xFA },    //第1种：ESC p 0 25 250
            new byte[] { 0x1B, 0x70, 0x01, 0x19, 0xFA },    //第2种：ESC p 1 25 250（第二个钱箱口）
            new byte[] { 0x1B, 0x70, 0x00, 0x32, 0x32 },    //第3种：ESC p 0 50 50
            new byte[] { 0x1B, 0x70, 0x00, 0x3C, 0xFF },    //第4种：ESC p 0 60 255
            new byte[] { 0x1B, 0x70, 0x00, 0x64, 0x64 },    //第5种：ESC p 0 100 100
            new byte[] { 0x1B, 0x70, 0x30, 0x37, 0x79 },    //第6种：ESC p '0' '7' 'y'
            new byte[] { 0x1B, 0x70, 0x31, 0x37, 0x79 },    //第7种：ESC p '1' '7' 'y'
            new byte[] { 0x10, 0x14, 0x01, 0x00, 0x05 },    //第8种：DLE DC4 1 0 5（实时脉冲）
            new byte[] { 0x10, 0x14, 0x01, 0x01, 0x05 },    //第9种：DLE DC4 1 1 5（实时脉冲，第二个钱箱口）
            new byte[] { 0x07 }                             //第10种：BEL
        };
        #endregion

        /// <summary>
        /// 打印机类型：0 文本打印机，1 驱动打印
        /// </summary>
        private int printerKind;

        /// <summary>
        /// 小票打印机
        /// </summary>
        /// <param name="kind">0 打印口上的文本打印机，1 系统打印驱动</param>
        public PosPrint(int kind)
        {
            // Any kind other than 0 or 1 makes Print do nothing.
            printerKind = kind;
        }

        #region 打印
        /// <summary>
        /// 打印小票
        /// </summary>
        public void Print(Ticket ticket)
        {
            // sample is false here, so a section without a grid prints only its heading row, with
            // no example items.
            List<string> lines = GetLines(ticket, false);
            switch (printerKind)
            {
                case 0:
                    // The lines are joined with CRLF, given a final CRLF, encoded as GBK and
                    // written to the port in one go.
                    WritePort(GetBytes(string.Join(NEW_LINE, lines.ToArray()) + NEW_LINE));
                    break;
                case 1:
                    PrintDocument document = CreateDocument(lines, ticket.PaperSize);
                    // StandardPrintController prints without the progress dialog that the default
                    // controller shows.
                    document.PrintController = new StandardPrintController();
                    document.Print();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 预览用的打印文档（不打印）；没有销售表格的部分打印两行样例
        /// </summary>
        public PrintDocument TestPrint(Ticket ticket)
        {
            return CreateDocument(GetLines(ticket, true), ticket.PaperSize);
        }

        /// <summary>
        /// 把一段文本送到文本打印机
        /// </summary>
        public void TestPrint(string text)
        {
            // Mixed line ends all become CRLF: turning CRLF into LF first keeps the second Replace
            // from doubling the CR.
            text = text.Replace("\r\n", "\n").Replace("\n", NEW_LINE);
            if (!text.EndsWith(NEW_LINE))
            {
                text += NEW_LINE;
            }
            WritePort(GetBytes(text));
        }

        /// <summary>
        /// 按系统设置生成的测试小票文本
        /// </summary>
        public string GetPrintTXT()
        {
            // A test ticket with only a 成药 section and no grid, so GetLines with sample true fills
            // in the two example rows; "(测试)" is added to the header.
            Ticket ticket = new Ticket();
            ticket.PaperSize = POSConfig.PaperSize;
            ticket.Head = POSConfig.User_PosHead + "(测试)";
            ticket.Address = POSConfig.User_Address;
            ticket.Telephone = POSConfig.User_Telephone;
            ticket.Root1 = POSConfig.User_PosRoot1;
            ticket.Root2 = POSConfig.User_PosRoot2;
            ticket.Root3 = POSConfig.User_PosRoot3;
            ticket.PosEndBlank = POSConfig.PosEndBlank;
            ticket.MDCType = MdcType.Mdc;
            ticket.MdcData = new TicketData();
            ticket.MdcData.Style = POSConfig.TicketStyle;
            // Unlike Print, the returned text has no trailing CRLF.
            return string.Join(NEW_LINE, GetLines(ticket, true).ToArray());
        }
        #endregion

        #region 钱箱
        /// <summary>
        /// 开钱箱：向 LPT1、COM1、COM2 或客显的串口（COMN）发送型号 type 的开钱箱指令
        /// </summary>
        public void OpenCashBox(int type, string port)
        {
            // type is used directly as the index into CashBoxCommands, so a value outside 0 to 9
            // throws IndexOutOfRangeException before any port is touched.
            byte[] command = CashBoxCommands[type];
            switch (port)
            {
                case "LPT1":
                    WritePort(command);
                    break;
                case "COM1":
                case "COM2":
                    // The serial port is opened for each call at 9600 baud with the other
                    // SerialPort settings left at their defaults, and closed again when disposed.
                    using (SerialPort serialPort = new SerialPort(port, CASHBOX_BAUD_RATE))
                    {
                        serialPort.Open();
                        serialPort.Write(command, 0, command.Length);
                    }
                    break;
                case "COMN":
                    SerialPortOutput.Write(command);
                    break;
                default:
                    throw new ArgumentException("不支持的钱箱端口：" + port);
            }
        }
        #endregion

        #region 小票内容
        /// <summary>
        /// 小票的一行商品
        /// </summary>
        private class Item
        {
            /// <summary>
            /// Every field is kept as the text read from the grid; numbers are parsed only when
            /// formatted, so text that doesn't parse prints as 0.
            /// </summary>
            public string Name;
            public string Count;
            public string Price;
            public string Sum;
            public string BatchNumber;
            public string Factory;
            public string EffectiveDate;
            public string Amount;

            public Item(string name, string count, string price, string sum, string batchNumber, string factory, string effectiveDate, string amount)
            {
                Name = name;
                Count = count;
                Price = price;
                Sum = sum;
                BatchNumber = batchNumber;
                Factory = factory;
                EffectiveDate = effectiveDate;
                Amount = amount;
            }
        }

        /// <summary>
        /// 按纸张宽度排好的小票各行：抬头、单号、收银员、时间、商品、合计、地址、电话、页脚和末尾空行
        /// </summary>
        /// <param name="sample">没有销售表格的部分是否用两行样例</param>
        private List<string> GetLines(Ticket ticket, bool sample)
        {
            int width = GetWidth(ticket.PaperSize);
            string line = new string('-', width);
            // MDCType decides which sections print: MdcChs drops the 成药 data, Mdc drops the 中药
            // data, and any other value keeps both; a section also needs a non-null TicketData.
            // When both remain, the sections get labels and subtotals.
            TicketData mdc = ticket.MDCType == MdcType.MdcChs ? null : ticket.MdcData;
            TicketData chs = ticket.MDCType == MdcType.Mdc ? null : ticket.MdcChsData;
            bool both = mdc != null && chs != null;

            List<string> lines = new List<string>();
            lines.Add(Center(ticket.Head, width));
            if (mdc != null)
            {
                // With one section the label is simply "单号: ".
                lines.Add((both ? "成药单号: " : "单号: ") + mdc.ConsumptionID);
            }
            if (chs != null)
            {
                lines.Add((both ? "中药单号: " : "单号: ") + chs.ConsumptionID);
            }
            lines.Add("收银员: " + ticket.LoginID);
            // The time printed is the moment of printing, not the sale's PayDate.
            lines.Add("时间: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            lines.Add(line);

            // The total adds each section's TicketData.Sum (or the sample total), not the sum of
            // the printed item rows.
            decimal sum = 0;
            if (mdc != null)
            {
                if (both)
                {
                    lines.Add("[成药]");
                }
                decimal mdcSum = AddMdcLines(lines, mdc, sample, width);
                if (both)
                {
                    lines.Add(LeftRight("小计:", Money(mdcSum), width));
                }
                lines.Add(line);
                sum += mdcSum;
            }
            if (chs != null)
            {
                if (both)
                {
                    lines.Add("[中药]");
                }
                decimal chsSum = AddChsLines(lines, chs, ticket.IsChsDetail, sample, width);
                if (both)
                {
                    lines.Add(LeftRight("小计:", Money(chsSum), width));
                }
                lines.Add(line);
                sum += chsSum;
            }

            #region 合计
            lines.Add(LeftRight("合计:", Money(sum), width));
            // Null Pay and RealPay fall back to the computed total, null change to "0" and a null
            // pay way to empty. Example at width 32: "合计:" is 5 bytes and "33.00" is 5, so 22
            // spaces go between them.
            lines.Add(LeftRight("应收:", ticket.Pay ?? Money(sum), width));
            lines.Add(LeftRight("实收:", ticket.RealPay ?? Money(sum), width));
            lines.Add(LeftRight("找零:", ticket.Givesmall ?? "0", width));
            lines.Add(LeftRight("付款方式:", ticket.PayWay ?? "", width));
            // The points lines print only when Fraction is non-empty.
            if (!string.IsNullOrEmpty(ticket.Fraction))
            {
                lines.Add(LeftRight("本次积分:", ticket.Fraction, width));
                lines.Add(LeftRight("累计积分:", ticket.SumFraction ?? "", width));
            }
            lines.Add(line);
            #endregion

            #region 页脚
            if (!string.IsNullOrEmpty(ticket.Address))
            {
                // Address and telephone are cut to a single line, not wrapped.
                lines.Add(Cut("地址: " + ticket.Address, width));
            }
            if (!string.IsNullOrEmpty(ticket.Telephone))
            {
                lines.Add(Cut("电话: " + ticket.Telephone, width));
            }
            foreach (string root in new string[] { ticket.Root1, ticket.Root2, ticket.Root3 })
            {
                if (!string.IsNullOrEmpty(root))
                {
                    // Each footer line is centred and also cut to the line width.
                    lines.Add(Center(root, width));
                }
            }
            // Empty lines at the end; zero or a negative PosEndBlank adds none.
            for (int i = 0; i < ticket.PosEndBlank; i++)
            {
                lines.Add("");
            }
            #endregion
            return lines;
        }

        /// <summary>
        /// 成药各行（品名、数量、单价、金额；格式 1 加批号，2 加生产厂商，3 加有效期和厂商），返回这部分的合计
        /// </summary>
        private decimal AddMdcLines(List<string> lines, TicketData data, bool sample, int width)
        {
            List<Item> items;
            decimal sum;
            // Example rows are used only when the grid is missing and sample is true; otherwise
            // GetItems returns an empty list for a missing grid, and only the heading row prints.
            if (data.Data == null && sample)
            {
                items = new List<Item>();
                items.Add(new Item("阿莫西林胶囊", "2", "12.50", "25.00", "20060315", "样例制药厂", "2008-03-01", "1"));
                items.Add(new Item("板蓝根颗粒", "1", "8.00", "8.00", "20060402", "样例药业有限公司", "2008-04-01", "1"));
                // 25.00 + 8.00 from the two example rows.
                sum = 33m;
            }
            else
            {
                items = GetItems(data.Data);
                // The section total is the Sum text parsed as decimal, 0 when it doesn't parse.
                sum = ToDecimal(data.Sum);
            }

            lines.Add(ItemLine("品名", "数量", "单价", "金额", width));
            foreach (Item item in items)
            {
                AddItemLines(lines, item, width);
                // Style 0, or any value above 3, adds no extra lines.
                switch (data.Style)
                {
                    case 1:
                        // Extra detail lines are indented two spaces and cut to the line width.
                        lines.Add(Cut("  批号: " + item.BatchNumber, width));
                        break;
                    case 2:
                        lines.Add(Cut("  厂商: " + item.Factory, width));
                        break;
                    case 3:
                        lines.Add(Cut("  有效期: " + item.EffectiveDate, width));
                        lines.Add(Cut("  厂商: " + item.Factory, width));
                        break;
                    default:
                        break;
                }
            }
            return sum;
        }

        /// <summary>
        /// 中药各行：明细（品名、每剂数量、单价、金额）或只有味数和剂数，返回这部分的合计
        /// </summary>
        private decimal AddChsLines(List<string> lines, TicketData data, bool detail, bool sample, int width)
        {
            List<Item> items;
            decimal sum;
            if (data.Data == null && sample)
            {
                items = new List<Item>();
                items.Add(new Item("当归", "10", "0.12", "3.60", "", "", "", "3"));
                items.Add(new Item("黄芪", "15", "0.08", "3.60", "", "", "", "3"));
                // 3.60 + 3.60 from the two example rows.
                sum = 7.2m;
            }
            else
            {
                items = GetItems(data.Data);
                sum = ToDecimal(data.Sum);
            }
            // The dose count comes from the first row's Amount only, truncated to an integer; an
            // empty list gives 0. The example rows give 3.
            int doses = items.Count > 0 ? (int)ToDecimal(items[0].Amount) : 0;

            if (detail)
            {
                lines.Add(ItemLine("品名", "数量", "单价", "金额", width));
                foreach (Item item in items)
                {
                    AddItemLines(lines, item, width);
                }
                // Example with the sample rows: "共 2 味  3 剂".
                lines.Add(string.Format("共 {0} 味  {1} 剂", items.Count, doses));
            }
            else
            {
                lines.Add(string.Format("中药饮片 共 {0} 味  {1} 剂", items.Count, doses));
                // The check keeps it from dividing by zero; with the sample rows each dose costs
                // 7.2 / 3 = 2.40.
                if (doses > 0)
                {
                    lines.Add(LeftRight("每剂金额:", Money(sum / doses), width));
                }
            }
            return sum;
        }

        /// <summary>
        /// 商品行：品名放得下时与数字同一行，否则品名单独一行
        /// </summary>
        private void AddItemLines(List<string> lines, Item item, int width)
        {
            // "0.##" drops trailing zeros: 10 prints as "10", 2.50 as "2.5", and 1.333 as "1.33".
            string count = ToDecimal(item.Count).ToString("0.##");
            string price = Money(ToDecimal(item.Price));
            string sum = Money(ToDecimal(item.Sum));
            // At width 32 the name column is 10 bytes, so a five-character Chinese name fits,
            // while "阿莫西林胶囊" (12 bytes) goes on its own line with the numbers on the next line.
            if (TextWidth(item.Name) <= NameWidth(width))
            {
                lines.Add(ItemLine(item.Name, count, price, sum, width));
            }
            else
            {
                lines.Add(Cut(item.Name, width));
                // The numbers line under a long name has a blank name column, so its columns still
                // line up.
                lines.Add(ItemLine("", count, price, sum, width));
            }
        }

        /// <summary>
        /// 读出销售表格的各行（按 InitGrid/InitChsGrid 的列名）
        /// </summary>
        private List<Item> GetItems(DataGridView grid)
        {
            List<Item> items = new List<Item>();
            if (grid == null)
            {
                return items;
            }
            foreach (DataGridViewRow row in grid.Rows)
            {
                // The grid's empty new row is skipped, so it never prints.
                if (row.IsNewRow)
                {
                    continue;
                }
                string effectiveDate = Cell(row, "EffectiveDate");
                DateTime date;
                // Dates that parse are rewritten as yyyy-MM-dd; any other text prints unchanged.
                if (DateTime.TryParse(effectiveDate, out date))
                {
                    effectiveDate = date.ToString("yyyy-MM-dd");
                }
                // Cells are looked up by column name through Cell, so a grid without BatchNumber,
                // ProductionFactory or EffectiveDate just gives empty strings.
                items.Add(new Item(Cell(row, "Name"), Cell(row, "SellCount"), Cell(row, "OutPrice"), Cell(row, "SUM"),
                    Cell(row, "BatchNumber"), Cell(row, "ProductionFactory"), effectiveDate, Cell(row, "Amount")));
            }
            return items;
        }

        private static string Cell(DataGridViewRow row, string column)
        {
            // A missing column and a null value both become "", which ToDecimal later reads as 0.
            if (!row.DataGridView.Columns.Contains(column) || row.Cells[column].Value == null)
            {
                return "";
            }
            return row.Cells[column].Value.ToString();
        }
        #endregion

        #region 排版
        /// <summary>
        /// 每行的字符数（一个汉字占两个字符）
        /// </summary>
        private static int GetWidth(string paperSize)
        {
            // Any other paper size, including null, falls back to 32 characters, matching the
            // "58mm" name CreateDocument uses for a null size.
            switch (paperSize)
            {
                case "78mm":
                    return 42;
                case "120mm":
                    return 64;
                default:
                    return 32;
            }
        }

        /// <summary>
        /// 纸张宽度（百分之一英寸）
        /// </summary>
        private static int GetPaperWidth(string paperSize)
        {
            // Hundredths of an inch for the same sizes: 78 mm / 25.4 ≈ 3.07 in, hence 307.
            switch (paperSize)
            {
                case "78mm":
                    return 307;
                case "120mm":
                    return 472;
                default:
                    return 228;
            }
        }

        private static int NameWidth(int width)
        {
            return width - COUNT_WIDTH - PRICE_WIDTH - SUM_WIDTH;
        }

        private static string ItemLine(string name, string count, string price, string sum, int width)
        {
            // The name is padded on the right and the numbers on the left, so at width 32 the
            // columns are 10, 5, 8 and 9 characters wide.
            return PadRight(name, NameWidth(width)) + PadLeft(count, COUNT_WIDTH) + PadLeft(price, PRICE_WIDTH) + PadLeft(sum, SUM_WIDTH);
        }

        private static string LeftRight(string label, string value, int width)
        {
            // At least one space is kept even when label and value overflow the line; TrimEnd
            // drops the trailing spaces when the value is empty, as with a blank "付款方式:".
            int spaces = Math.Max(1, width - TextWidth(label) - TextWidth(value));
            return (label + new string(' ', spaces) + value).TrimEnd();
        }

        private static string Center(string text, int width)
        {
            text = Cut(text ?? "", width);
            // Padding is half the leftover byte width, rounded down: an 8-byte title at width 32
            // gets 12 leading spaces, and with an odd leftover the extra space goes on the right.
            return new string(' ', (width - TextWidth(text)) / 2) + text;
        }

        private static string PadRight(string text, int width)
        {
            // Text that is too long isn't cut here; Math.Max keeps the space count from going
            // negative, so an overlong field pushes the rest of the line to the right.
            return text + new string(' ', Math.Max(0, width - TextWidth(text)));
        }

        private static string PadLeft(string text, int width)
        {
            return new string(' ', Math.Max(0, width - TextWidth(text))) + text;
        }

        /// <summary>
        /// 截到 width 个字符宽
        /// </summary>
        private static string Cut(string text, int width)
        {
            StringBuilder result = new StringBuilder();
            int used = 0;
            foreach (char c in text)
            {
                // Each character is measured by itself so a two-byte character is never split at
                // the limit: at width 5, "abcd汉" becomes "abcd", since 4 + 2 > 5.
                int w = TextWidth(c.ToString());
                if (used + w > width)
                {
                    break;
                }
                result.Append(c);
                used += w;
            }
            return result.ToString();
        }

        /// <summary>
        /// 文本在小票上占的字符宽度，即它的 GBK 字节数
        /// </summary>
        private static int TextWidth(string text)
        {
            // Characters GBK can't encode are replaced by '?' under the default fallback and count
            // as one byte.
            return Encoding.GetEncoding(CODE_PAGE).GetByteCount(text);
        }

        private static string Money(decimal value)
        {
            return value.ToString("0.00");
        }

        private static decimal ToDecimal(string text)
        {
            decimal value;
            // Parsing uses the current culture; empty or non-numeric text gives 0.
            return decimal.TryParse(text, out value) ? value : 0;
        }
        #endregion

        #region 输出
        private static byte[] GetBytes(string text)
        {
            return Encoding.GetEncoding(CODE_PAGE).GetBytes(text);
        }

        /// <summary>
        /// 写到打印口 LPT1（当前目录下的同名端口/文件）
        /// </summary>
        private static void WritePort(byte[] bytes)
        {
            // The port name is opened as a path, and OpenOrCreate creates a file of that name
            // where no such device exists.
            using (FileStream stream = new FileStream(PRINTER_PORT, FileMode.OpenOrCreate, FileAccess.Write))
            {
                // Seeking to the end makes writes to a regular file append instead of overwriting;
                // a stream that can't seek is written as it is.
                if (stream.CanSeek)
                {
                    stream.Seek(0, SeekOrigin.End);
                }
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// 把各行画进一个与纸张同宽、与小票同长的打印文档
        /// </summary>
        private static PrintDocument CreateDocument(List<string> lines, string paperSize)
        {
            int paperWidth = GetPaperWidth(paperSize);
            // The bitmap width in pixels: on the default paper, (228 - 16) × 200 / 100 = 424.
            Bitmap image = DrawLines(lines, (paperWidth - 2 * MARGIN) * IMAGE_DPI / 100, GetWidth(paperSize));

            PrintDocument document = new PrintDocument();
            document.DocumentName = "收银小票";
            // The page is as long as the receipt image: pixels are turned back into hundredths of
            // an inch, plus the top and bottom margins, so 848 pixels give 424 + 16 = 440.
            int paperHeight = image.Height * 100 / IMAGE_DPI + 2 * MARGIN;
            // The size name only labels the custom paper size; a null paperSize is named "58mm".
            document.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize(paperSize ?? "58mm", paperWidth, paperHeight);
            document.DefaultPageSettings.Margins = new Margins(MARGIN, MARGIN, MARGIN, MARGIN);
            document.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                // The image is drawn at its 200 dpi size in hundredths of an inch, so 424 pixels
                // fill 212 units, exactly the width between the margins.
                e.Graphics.DrawImage(image, new RectangleF(e.MarginBounds.Left, e.MarginBounds.Top, image.Width * 100f / IMAGE_DPI, image.Height * 100f / IMAGE_DPI));
                // The page is sized to the image, so everything fits on one page.
                e.HasMorePages = false;
            };
            return document;
        }

        /// <summary>
        /// 把各行画到白底位图上（IMAGE_DPI 点每英寸）。先画成位图再打印，是因为 Mono 经 CUPS 打印时
        /// 把 DrawString 的位置和字号放大了约 100/72 倍，而图片的位置和大小是对的
        /// </summary>
        /// <param name="pixelWidth">位图宽（像素）</param>
        /// <param name="width">一行的字符数：字号取 width 个英文字符正好排满一行</param>
        private static Bitmap DrawLines(List<string> lines, int pixelWidth, int width)
        {
            //等宽字体：宋体，没有时用系统的等宽字体
            Font font = new Font("宋体", 10f, GraphicsUnit.Pixel);
            // When the family isn't installed, the Font constructor substitutes another one, which
            // shows up as a different Name.
            if (font.Name != "宋体")
            {
                font = new Font(FontFamily.GenericMonospace, 10f, GraphicsUnit.Pixel);
            }
            float lineHeight;
            using (Bitmap probe = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(probe))
            {
                // The average width of '0' is measured at 10 px without typographic padding, and
                // the font is then scaled so that width such characters fill pixelWidth. Example:
                // if a '0' is 5 px wide, width 32 on 424 pixels gives 10 × 424 / (5 × 32) = 26.5
                // px.
                float charWidth = graphics.MeasureString(new string('0', 10), font, int.MaxValue, StringFormat.GenericTypographic).Width / 10;
                font = new Font(font.FontFamily, 10f * pixelWidth / (charWidth * width), GraphicsUnit.Pixel);
                lineHeight = font.GetHeight(graphics);
            }

            // The height is the line count times the line height, rounded up, and at least 1 pixel
            // so an empty list still gives a valid bitmap.
            Bitmap image = new Bitmap(pixelWidth, Math.Max(1, (int)Math.Ceiling(lines.Count * lineHeight)));
            image.SetResolution(IMAGE_DPI, IMAGE_DPI);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                // A new bitmap starts transparent, so it is filled with white before the text is
                // drawn.
                graphics.Clear(Color.White);
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                for (int i = 0; i < lines.Count; i++)
                {
                    graphics.DrawString(lines[i], font, Brushes.Black, 0, i * lineHeight);
                }
            }
            // Only the font is disposed here; the returned bitmap stays in use by CreateDocument's
            // PrintPage handler.
            font.Dispose();
            return image;
        }
        #endregion
    }
}
