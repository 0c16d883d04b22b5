/*
 * Starts the point-of-sale Windows Forms front end, but only when no other process with the same
 * name is running; otherwise it warns the user and exits. POSConfig holds process-wide static
 * settings for receipt text, printer, cash drawer and pole display, which other code reads and
 * changes directly. Save writes every field into the executable's appSettings section, and Load
 * reads them back over the built-in defaults. A key missing from the file leaves its field
 * unchanged, and any error while loading surfaces as one generic exception.
 */
using System;
using System.Windows.Forms;

namespace CalmeVik.GBMMS.Windows.POS
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // 获取当前的进程对象；   
            System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
            // 获取与当前进程同名的所有进程；   
            System.Diagnostics.Process[] sameNameProcesses = System.Diagnostics.Process.GetProcessesByName(currentProcess.ProcessName);

            // GetProcessesByName also returns the current process, so a length of 1 means no other
            // process with this name is running on the machine. Two copies give a length of 2 and
            // take the warning branch.
            if (sameNameProcesses.Length == 1)
            {                

                // Visual styles must be enabled before any form is created, so this comes ahead of
                // constructing SplashFrm.
                Application.EnableVisualStyles();
                // This has to run before the first window is created, or Windows Forms throws
                // InvalidOperationException.
                Application.SetCompatibleTextRenderingDefault(false);
                // Run blocks on the message loop and returns when SplashFrm closes, which ends the
                // application.
                Application.Run(new SplashFrm());
            }
            else
            {
                // A second instance shows this warning and returns without creating any form or
                // starting a message loop.
                MessageBox.Show("龙脑通前台已经运行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return;
            }
        }   
    }
    /// <summary>
    /// All members are static, so one set of values is shared by the whole process. The
    /// initializers are the defaults that stay in effect until Load overwrites them.
    /// </summary>
    public class POSConfig
    {
        /// <summary>
        /// Strings are stored in the config verbatim, ints as decimal text, and bools as "True" or
        /// "False" via ToString. The numeric codes such as PosPrinter, CashBoxType and TicketStyle
        /// are not interpreted here.
        /// </summary>
        public static string User_PosHead = "XXXX大药房";
        public static int PosPrinter = 1;
        public static bool PayedPrint = false;
        public static int CashBoxType = 0;
        public static string CashBoxPort = "LPT1";
        public static bool CashBoxEnable = true;
        public static bool PaySound = false;
        public static string PaperSize = "58mm";
        public static string User_Address = "重庆沙坪坝";
        public static string User_PosRoot1 = "谢谢惠顾！";
        public static string User_PosRoot2 = "祝您健康！";
        public static string User_Telephone = "8888888";
        public static int TicketStyle = 0;
        public static string User_PosRoot3 = "请妥善保管收银小票！";
        public static int PosEndBlank = 0;
        public static bool ChsDetail = true;
        public static bool PoleDisplayer = true;
        public static string PoleDisplayerPort = "COM1";

        /// <summary>
        /// Opens the configuration of the running executable rather than a per-user file, upserts
        /// each field under its own name, and writes the file once at the end. On a first run with
        /// an empty appSettings section, every key takes the Add branch.
        /// </summary>
        public static void Save()
        {
            System.Configuration.Configuration tempCfg = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);

            // Indexing a key that does not exist returns null instead of throwing, so Add is used
            // for new keys, because Add on an existing key would not simply overwrite it.
            if (tempCfg.AppSettings.Settings["User_PosHead"] == null)
                tempCfg.AppSettings.Settings.Add("User_PosHead", User_PosHead);
            else
                tempCfg.AppSettings.Settings["User_PosHead"].Value = User_PosHead;

            // A value of 1 is stored as the text "1", which Convert.ToInt32 in Load turns back
            // into 1.
            if (tempCfg.AppSettings.Settings["PosPrinter"] == null)
                tempCfg.AppSettings.Settings.Add("PosPrinter", PosPrinter.ToString());
            else
                tempCfg.AppSettings.Settings["PosPrinter"].Value = PosPrinter.ToString();

            if (tempCfg.AppSettings.Settings["PayedPrint"] == null)
                tempCfg.AppSettings.Settings.Add("PayedPrint", PayedPrint.ToString());
            else
                tempCfg.AppSettings.Settings["PayedPrint"].Value = PayedPrint.ToString();

            if (tempCfg.AppSettings.Settings["CashBoxType"] == null)
                tempCfg.AppSettings.Settings.Add("CashBoxType", CashBoxType.ToString());
            else
                tempCfg.AppSettings.Settings["CashBoxType"].Value = CashBoxType.ToString();

            if (tempCfg.AppSettings.Settings["CashBoxPort"] == null)
                tempCfg.AppSettings.Settings.Add("CashBoxPort", CashBoxPort);
            else
                tempCfg.AppSettings.Settings["CashBoxPort"].Value = CashBoxPort;

            if (tempCfg.AppSettings.Settings["CashBoxEnable"] == null)
                tempCfg.AppSettings.Settings.Add("CashBoxEnable", CashBoxEnable.ToString());
            else
                tempCfg.AppSettings.Settings["CashBoxEnable"].Value = CashBoxEnable.ToString();

            if (tempCfg.AppSettings.Settings["PaySound"] == null)
                tempCfg.AppSettings.Settings.Add("PaySound", PaySound.ToString());
            else
                tempCfg.AppSettings.Settings["PaySound"].Value = PaySound.ToString();

            if (tempCfg.AppSettings.Settings["PaperSize"] == null)
                tempCfg.AppSettings.Settings.Add("PaperSize", PaperSize);
            else
                tempCfg.AppSettings.Settings["PaperSize"].Value = PaperSize;

            if (tempCfg.AppSettings.Settings["User_Address"] == null)
                tempCfg.AppSettings.Settings.Add("User_Address", User_Address);
            else
                tempCfg.AppSettings.Settings["User_Address"].Value = User_Address;

            if (tempCfg.AppSettings.Settings["User_PosRoot1"] == null)
                tempCfg.AppSettings.Settings.Add("User_PosRoot1", User_PosRoot1);
            else
                 tempCfg.AppSettings.Settings["User_PosRoot1"].Value = User_PosRoot1;

            if (tempCfg.AppSettings.Settings["User_PosRoot2"] == null)
                tempCfg.AppSettings.Settings.Add("User_PosRoot2", User_PosRoot2);
            else
                tempCfg.AppSettings.Settings["User_PosRoot2"].Value = User_PosRoot2;

            if (tempCfg.AppSettings.Settings["User_PosRoot3"] == null)
                tempCfg.AppSettings.Settings.Add("User_PosRoot3", User_PosRoot3);
            else
                tempCfg.AppSettings.Settings["User_PosRoot3"].Value = User_PosRoot3;

            if (tempCfg.AppSettings.Settings["User_Telephone"] == null)
                tempCfg.AppSettings.Settings.Add("User_Telephone", User_Telephone);
            else
                tempCfg.AppSettings.Settings["User_Telephone"].Value = User_Telephone;

            if (tempCfg.AppSettings.Settings["TicketStyle"] == null)
                tempCfg.AppSettings.Settings.Add("TicketStyle", TicketStyle.ToString());
            else
                tempCfg.AppSettings.Settings["TicketStyle"].Value = TicketStyle.ToString();

            if (tempCfg.AppSettings.Settings["PayedPrint"] == null)
                tempCfg.AppSettings.Settings.Add("PayedPrint", PayedPrint.ToString());
            else
                tempCfg.AppSettings.Settings["PayedPrint"].Value = PayedPrint.ToString();

            if (tempCfg.AppSettings.Settings["PosEndBlank"] == null)
                tempCfg.AppSettings.Settings.Add("PosEndBlank", PosEndBlank.ToString());
            else
                tempCfg.AppSettings.Settings["PosEndBlank"].Value = PosEndBlank.ToString();

            if (tempCfg.AppSettings.Settings["ChsDetail"] == null)
                tempCfg.AppSettings.Settings.Add("ChsDetail", ChsDetail.ToString());
            else
                tempCfg.AppSettings.Settings["ChsDetail"].Value = ChsDetail.ToString();

            if (tempCfg.AppSettings.Settings["PoleDisplayer"] == null)
                tempCfg.AppSettings.Settings.Add("PoleDisplayer", PoleDisplayer.ToString());
            else
                tempCfg.AppSettings.Settings["PoleDisplayer"].Value = PoleDisplayer.ToString();

            if (tempCfg.AppSettings.Settings["PoleDisplayerPort"] == null)
                tempCfg.AppSettings.Settings.Add("PoleDisplayerPort", PoleDisplayerPort);
            else
                tempCfg.AppSettings.Settings["PoleDisplayerPort"].Value = PoleDisplayerPort;

            // Changes exist only in memory until this call. There is no try block, so a failure to
            // write the file propagates to the caller.
            tempCfg.Save();
        }
        /// <summary>
        /// Reads the same file that Save writes. Each key is copied only when present, so a file
        /// holding just PaperSize changes that field and leaves the rest at their current values.
        /// </summary>
        public static void Load()
        {
            // Any exception, such as a malformed number, is replaced by a new generic exception,
            // and the original is discarded. Fields assigned before the failing key keep their
            // loaded values, and later fields keep whatever they held before.
            try
            {
                System.Configuration.Configuration tempCfg = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                // An empty section, as on a first run before any Save, returns without touching
                // any field.
                if (tempCfg.AppSettings.Settings.Count == 0) return;

                if (tempCfg.AppSettings.Settings["User_PosHead"] != null)
                    User_PosHead = tempCfg.AppSettings.Settings["User_PosHead"].Value;
                // Convert.ToInt32 throws FormatException for non-numeric text such as "abc", which
                // the catch turns into the generic error.
                if (tempCfg.AppSettings.Settings["PosPrinter"] != null)
                    PosPrinter = Convert.ToInt32(tempCfg.AppSettings.Settings["PosPrinter"].Value);
                // Convert.ToBoolean accepts "True" or "false" in any case, but text such as "1" or
                // "yes" throws FormatException.
                if (tempCfg.AppSettings.Settings["PayedPrint"] != null)
                    PayedPrint = Convert.ToBoolean(tempCfg.AppSettings.Settings["PayedPrint"].Value);
                if (tempCfg.AppSettings.Settings["CashBoxType"] != null)
                    CashBoxType = Convert.ToInt32(tempCfg.AppSettings.Settings["CashBoxType"].Value);
                if (tempCfg.AppSettings.Settings["CashBoxPort"] != null)
                    CashBoxPort = tempCfg.AppSettings.Settings["CashBoxPort"].Value;
                if (tempCfg.AppSettings.Settings["CashBoxEnable"] != null)
                    CashBoxEnable = Convert.ToBoolean(tempCfg.AppSettings.Settings["CashBoxEnable"].Value);
                if (tempCfg.AppSettings.Settings["PaySound"] != null)
                    PaySound = Convert.ToBoolean(tempCfg.AppSettings.Settings["PaySound"].Value);
                if (tempCfg.AppSettings.Settings["PaperSize"] != null)
                    PaperSize = tempCfg.AppSettings.Settings["PaperSize"].Value;
                if (tempCfg.AppSettings.Settings["User_Address"] != null)
                    User_Address = tempCfg.AppSettings.Settings["User_Address"].Value;
                if (tempCfg.AppSettings.Settings["User_PosRoot1"] != null)
                    User_PosRoot1 = tempCfg.AppSettings.Settings["User_PosRoot1"].Value;
                if (tempCfg.AppSettings.Settings["User_PosRoot2"] != null)
                    User_PosRoot2 = tempCfg.AppSettings.Settings["User_PosRoot2"].Value;
                if (tempCfg.AppSettings.Settings["User_Telephone"] != null)
                    User_Telephone = tempCfg.AppSettings.Settings["User_Telephone"].Value;
                // TicketStyle is read before User_PosRoot3, unlike the order in Save. Order does
                // not matter here, because each key is looked up by name.
                if (tempCfg.AppSettings.Settings["TicketStyle"] != null)
                    TicketStyle = Convert.ToInt32(tempCfg.AppSettings.Settings["TicketStyle"].Value);
                if (tempCfg.AppSettings.Settings["User_PosRoot3"] != null)
                    User_PosRoot3 = tempCfg.AppSettings.Settings["User_PosRoot3"].Value;
                // Like the other int settings, PosEndBlank needs plain integer text, so a value
                // such as "2.5" fails the whole load.
                if (tempCfg.AppSettings.Settings["PosEndBlank"] != null)
                    PosEndBlank = Convert.ToInt32(tempCfg.AppSettings.Settings["PosEndBlank"].Value);
                if (tempCfg.AppSettings.Settings["ChsDetail"] != null)
                    ChsDetail = Convert.ToBoolean(tempCfg.AppSettings.Settings["ChsDetail"].Value);
                if (tempCfg.AppSettings.Settings["PoleDisplayer"] != null)
                    PoleDisplayer = Convert.ToBoolean(tempCfg.AppSettings.Settings["PoleDisplayer"].Value);
                // The last setting is read only after every earlier conversion has succeeded, so a
                // bad value anywhere above leaves PoleDisplayerPort at its previous value.
                if (tempCfg.AppSettings.Settings["PoleDisplayerPort"] != null)
                    PoleDisplayerPort = tempCfg.AppSettings.Settings["PoleDisplayerPort"].Value;
            }
            catch { throw new Exception("获取系统配置参数出错！系统恢复默认参数，请重新配置！"); }
        }
    }
}
