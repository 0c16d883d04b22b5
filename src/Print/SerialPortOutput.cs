/*
 * Drives a serial customer display. Every public method builds an escape-sequence command and
 * hands it to Write. Write opens the single shared static port when needed, at 2400 baud, 8N1, on
 * PortName, and reopens it whenever PortName has changed. Init forces a fresh open and resets the
 * display. The price methods each pick an indicator light and send the filtered number, and all
 * callers share that one connection.
 */
using System.IO.Ports;
using System.Text;

namespace CalmeVik.GBMMS.Windows.POS.Print
{
    /// <summary>
    /// 客显（串口顾客显示屏）：通用 8 位数码管客显的指令
    /// （ESC @ 初始化，CLR 清屏，ESC s n 点亮单价/总计/收款/找零指示灯，ESC Q A 数字 CR 显示数字）
    /// </summary>
    public static class SerialPortOutput
    {
        #region 指令
        private const byte ESC = 0x1B;
        private const byte CLR = 0x0C;
        private const byte CR = 0x0D;
        /// <summary>
        /// 客显的波特率
        /// </summary>
        private const int BAUD_RATE = 2400;
        #endregion

        private static SerialPort port;
        private static string portName = "COM1";

        /// <summary>
        /// 客显所接的串口（COM1…COM5）
        /// </summary>
        public static string PortName
        {
            get { return portName; }
            // Changing it takes effect on the next Write, which notices the mismatch and reopens
            // on the new port.
            set { portName = value; }
        }

        /// <summary>
        /// 打开串口并初始化客显
        /// </summary>
        public static void Init()
        {
            // Closing first makes the following Write open the port anew, even if it is already
            // open.
            Close();
            Write(new byte[] { ESC, (byte)'@' });
        }

        /// <summary>
        /// 清屏
        /// </summary>
        public static void Clear()
        {
            Write(new byte[] { CLR });
        }

        /// <summary>
        /// 熄灭所有指示灯并清屏
        /// </summary>
        public static void AllBlack()
        {
            // Light code '0' and the clear byte go out together in a single write.
            Write(new byte[] { ESC, (byte)'s', (byte)'0', CLR });
        }

        /// <summary>
        /// 显示单价
        /// </summary>
        public static void UnitPrice(string price)
        {
            Show('1', price);
        }

        /// <summary>
        /// 显示总计
        /// </summary>
        public static void Sum(string sum)
        {
            Show('2', sum);
        }

        /// <summary>
        /// 显示收款
        /// </summary>
        public static void RealPay(string amount)
        {
            Show('3', amount);
        }

        /// <summary>
        /// 显示找零
        /// </summary>
        public static void GiveSmall(string change)
        {
            Show('4', change);
        }

        /// <summary>
        /// 点亮指示灯 light 并显示数字（只保留数字、小数点和负号）
        /// </summary>
        private static void Show(char light, string number)
        {
            StringBuilder digits = new StringBuilder();
            // Any other character is dropped, so "¥1,234.50" is sent as "1234.50"; an empty or
            // fully filtered string sends an empty number.
            foreach (char c in number)
            {
                if (char.IsDigit(c) || c == '.' || c == '-')
                {
                    digits.Append(c);
                }
            }
            byte[] text = Encoding.ASCII.GetBytes(digits.ToString());
            // Six command bytes precede the text and a CR ends it: for "12.50" the buffer is 12
            // bytes, ESC s light ESC Q A, five digits, CR.
            byte[] command = new byte[text.Length + 7];
            command[0] = ESC;
            command[1] = (byte)'s';
            command[2] = (byte)light;
            command[3] = ESC;
            command[4] = (byte)'Q';
            command[5] = (byte)'A';
            text.CopyTo(command, 6);
            command[command.Length - 1] = CR;
            Write(command);
        }

        /// <summary>
        /// 向客显串口写入字节（钱箱接在客显上时也用它）；串口未打开或已换了端口时先打开
        /// </summary>
        internal static void Write(byte[] bytes)
        {
            if (port == null || !port.IsOpen || port.PortName != portName)
            {
                Close();
                // The port is assigned before Open, so if Open throws, the field holds an unopened
                // port and the next Write closes it and tries again.
                port = new SerialPort(portName, BAUD_RATE, Parity.None, 8, StopBits.One);
                port.Open();
            }
            port.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        private static void Close()
        {
            if (port != null)
            {
                port.Close();
                port = null;
            }
        }
    }
}
