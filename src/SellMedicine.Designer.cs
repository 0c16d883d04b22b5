namespace CalmeVik.GBMMS.Windows.POS
{
    partial class SellMedicine
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // 注意：Dispose(bool) 在 SellMedicine.Discount.cs 中定义。

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SellMedicine));
            this.msSellMdc = new System.Windows.Forms.MenuStrip();
            this.mnuSell = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMember = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPay = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMemberPay = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSellCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSellSplit1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDiscount = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditFraction = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrescribe = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRegisterPrescribe = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSellSplit2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFind = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuScrapsMdc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReturnMdc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMemberLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMemberFill = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMemberLost = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMemberEffective = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMemberLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMemberSplit = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMemberReturnMoney = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenCashBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.posDispositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSystemSplit = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.tmnuUserLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.tabSellMdc = new System.Windows.Forms.TabControl();
            this.tabMdcPage = new System.Windows.Forms.TabPage();
            this.plnMdc = new System.Windows.Forms.Panel();
            this.cboChsCode = new System.Windows.Forms.ComboBox();
            this.txtBarCode = new System.Windows.Forms.TextBox();
            this.nebSellCount = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.nebPrice = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.cboPayWay = new System.Windows.Forms.ComboBox();
            this.cboSeller = new System.Windows.Forms.ComboBox();
            this.dgvSellList = new System.Windows.Forms.DataGridView();
            this.nebCount = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.txtStandards = new System.Windows.Forms.TextBox();
            this.txtProductionFactory = new System.Windows.Forms.TextBox();
            this.txtLicenseTitle = new System.Windows.Forms.TextBox();
            this.nebAllSum = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.nebCost = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.labBarCode = new System.Windows.Forms.Label();
            this.labChsCode = new System.Windows.Forms.Label();
            this.labSellCount = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.labCount = new System.Windows.Forms.Label();
            this.labPrice = new System.Windows.Forms.Label();
            this.labStandards = new System.Windows.Forms.Label();
            this.labProductionFactory = new System.Windows.Forms.Label();
            this.labLicenseTitle = new System.Windows.Forms.Label();
            this.labConsumptionID = new System.Windows.Forms.Label();
            this.lblConsumptionID = new System.Windows.Forms.Label();
            this.labPayWay = new System.Windows.Forms.Label();
            this.labSeller = new System.Windows.Forms.Label();
            this.labAllSum = new System.Windows.Forms.Label();
            this.tabMdcChsPage = new System.Windows.Forms.TabPage();
            this.plnMdcChs = new System.Windows.Forms.Panel();
            this.txtChsCode = new System.Windows.Forms.ComboBox();
            this.txtChsID = new System.Windows.Forms.TextBox();
            this.txtSellCount = new System.Windows.Forms.TextBox();
            this.nudAmount = new System.Windows.Forms.NumericUpDown();
            this.nebChsOutPrice = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.cboChsPayWay = new System.Windows.Forms.ComboBox();
            this.chkIsPrescribe = new System.Windows.Forms.CheckBox();
            this.dgvSellChsList = new System.Windows.Forms.DataGridView();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.txtChsStandards = new System.Windows.Forms.TextBox();
            this.txtProductionArea = new System.Windows.Forms.TextBox();
            this.nebChsAllSum = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.nebChsCost = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.labChsID = new System.Windows.Forms.Label();
            this.labChsCodeChs = new System.Windows.Forms.Label();
            this.labChsSellCount = new System.Windows.Forms.Label();
            this.lblChsUnit = new System.Windows.Forms.Label();
            this.labAmount = new System.Windows.Forms.Label();
            this.labChsCount = new System.Windows.Forms.Label();
            this.labChsOutPrice = new System.Windows.Forms.Label();
            this.labChsStandards = new System.Windows.Forms.Label();
            this.labProductionArea = new System.Windows.Forms.Label();
            this.labChsConsumptionID = new System.Windows.Forms.Label();
            this.lblChsConsumptionID = new System.Windows.Forms.Label();
            this.labChsPayWay = new System.Windows.Forms.Label();
            this.labChsAllSum = new System.Windows.Forms.Label();
            this.gpbFindMember = new System.Windows.Forms.GroupBox();
            this.rdbID = new System.Windows.Forms.RadioButton();
            this.txtID = new System.Windows.Forms.TextBox();
            this.rdbIdentityCard = new System.Windows.Forms.RadioButton();
            this.txtIdentityCard = new System.Windows.Forms.TextBox();
            this.rdoPhone = new System.Windows.Forms.RadioButton();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.gpbMember = new System.Windows.Forms.GroupBox();
            this.labUserID = new System.Windows.Forms.Label();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.labCardState = new System.Windows.Forms.Label();
            this.txtCardState = new System.Windows.Forms.TextBox();
            this.labName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.labSex = new System.Windows.Forms.Label();
            this.rdbMan = new System.Windows.Forms.RadioButton();
            this.rdbWoman = new System.Windows.Forms.RadioButton();
            this.labIdentity = new System.Windows.Forms.Label();
            this.txtIdentity = new System.Windows.Forms.TextBox();
            this.labBirthday = new System.Windows.Forms.Label();
            this.dtpBirthday = new CalmeVik.GBMMS.Windows.CommonCtrl.DateTextBox();
            this.labDiscount = new System.Windows.Forms.Label();
            this.nebDiscount = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.labCash = new System.Windows.Forms.Label();
            this.nebCash = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.labCurPay = new System.Windows.Forms.Label();
            this.nebCurPay = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.labAllCash = new System.Windows.Forms.Label();
            this.nebAllCash = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.labFraction = new System.Windows.Forms.Label();
            this.nebFraction = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.labCurFraction = new System.Windows.Forms.Label();
            this.nebCurFraction = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.labAllFraction = new System.Windows.Forms.Label();
            this.nebAllFraction = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.cmsSellMdc = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnu_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSplit = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_DekayPay = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Find = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Discount = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_ScrapsMdc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_RegisterPrescribe = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Calc = new System.Windows.Forms.ToolStripMenuItem();
            this.ssSellMdc = new System.Windows.Forms.StatusStrip();
            this.tsslSoundState = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpGBMMS = new System.Windows.Forms.HelpProvider();
            this.tmrSell = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellChsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.msSellMdc.SuspendLayout();
            this.tabSellMdc.SuspendLayout();
            this.tabMdcPage.SuspendLayout();
            this.plnMdc.SuspendLayout();
            this.tabMdcChsPage.SuspendLayout();
            this.plnMdcChs.SuspendLayout();
            this.gpbFindMember.SuspendLayout();
            this.gpbMember.SuspendLayout();
            this.cmsSellMdc.SuspendLayout();
            this.ssSellMdc.SuspendLayout();
            this.SuspendLayout();
            // 
            // msSellMdc
            // 
            this.msSellMdc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSell,
            this.mnuMember,
            this.mnuSystem,
            this.mnuHelp});
            this.msSellMdc.Location = new System.Drawing.Point(0, 0);
            this.msSellMdc.Name = "msSellMdc";
            this.msSellMdc.Size = new System.Drawing.Size(1016, 25);
            this.msSellMdc.TabIndex = 3;
            // 
            // mnuSell
            // 
            this.mnuSell.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPay,
            this.mnuMemberPay,
            this.mnuSellCancel,
            this.tsmSellSplit1,
            this.mnuDiscount,
            this.mnuEditFraction,
            this.mnuPrescribe,
            this.mnuRegisterPrescribe,
            this.tsmSellSplit2,
            this.mnuFind,
            this.mnuScrapsMdc,
            this.mnuReturnMdc});
            this.mnuSell.Name = "mnuSell";
            this.mnuSell.Size = new System.Drawing.Size(41, 21);
            this.mnuSell.Text = "销售";
            // 
            // mnuMember
            // 
            this.mnuMember.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMemberLogin,
            this.mnuMemberFill,
            this.mnuMemberLost,
            this.mnuMemberEffective,
            this.mnuMemberLogout,
            this.tsmMemberSplit,
            this.mnuMemberReturnMoney});
            this.mnuMember.Name = "mnuMember";
            this.mnuMember.Size = new System.Drawing.Size(41, 21);
            this.mnuMember.Text = "会员";
            // 
            // mnuSystem
            // 
            this.mnuSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrintToolStripMenuItem,
            this.mnuOpenCashBoxToolStripMenuItem,
            this.posDispositionToolStripMenuItem,
            this.tsmSystemSplit,
            this.mnuPassword,
            this.tmnuUserLogout});
            this.mnuSystem.Name = "mnuSystem";
            this.mnuSystem.Size = new System.Drawing.Size(41, 21);
            this.mnuSystem.Text = "系统";
            // 
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(41, 21);
            this.mnuHelp.Text = "帮助";
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // mnuPay
            // 
            this.mnuPay.Name = "mnuPay";
            this.mnuPay.ShortcutKeyDisplayString = "PgDn";
            this.mnuPay.Size = new System.Drawing.Size(196, 22);
            this.mnuPay.Text = "结算";
            this.mnuPay.Click += new System.EventHandler(this.mnuPay_Click);
            // 
            // mnuMemberPay
            // 
            this.mnuMemberPay.Name = "mnuMemberPay";
            this.mnuMemberPay.ShortcutKeyDisplayString = "PgUp";
            this.mnuMemberPay.Size = new System.Drawing.Size(196, 22);
            this.mnuMemberPay.Text = "会员卡支付";
            this.mnuMemberPay.Click += new System.EventHandler(this.mnuMemberPay_Click);
            // 
            // mnuSellCancel
            // 
            this.mnuSellCancel.Name = "mnuSellCancel";
            this.mnuSellCancel.Size = new System.Drawing.Size(196, 22);
            this.mnuSellCancel.Text = "撤销销售";
            this.mnuSellCancel.Click += new System.EventHandler(this.mnuSellCancel_Click);
            // 
            // tsmSellSplit1
            // 
            this.tsmSellSplit1.Name = "tsmSellSplit1";
            this.tsmSellSplit1.Size = new System.Drawing.Size(193, 6);
            // 
            // mnuDiscount
            // 
            this.mnuDiscount.Name = "mnuDiscount";
            this.mnuDiscount.Size = new System.Drawing.Size(196, 22);
            this.mnuDiscount.Text = "打折";
            this.mnuDiscount.Click += new System.EventHandler(this.mnu_Discount_Click);
            // 
            // mnuEditFraction
            // 
            this.mnuEditFraction.Name = "mnuEditFraction";
            this.mnuEditFraction.Size = new System.Drawing.Size(196, 22);
            this.mnuEditFraction.Text = "修改积分";
            this.mnuEditFraction.Click += new System.EventHandler(this.mnuEditFraction_Click);
            // 
            // mnuPrescribe
            // 
            this.mnuPrescribe.Name = "mnuPrescribe";
            this.mnuPrescribe.Size = new System.Drawing.Size(196, 22);
            this.mnuPrescribe.Text = "中药处方";
            this.mnuPrescribe.Click += new System.EventHandler(this.mnuPrescribe_Click);
            // 
            // mnuRegisterPrescribe
            // 
            this.mnuRegisterPrescribe.Name = "mnuRegisterPrescribe";
            this.mnuRegisterPrescribe.Size = new System.Drawing.Size(196, 22);
            this.mnuRegisterPrescribe.Text = "处方登记";
            this.mnuRegisterPrescribe.Click += new System.EventHandler(this.mnuRegisterPrescribe_Click);
            // 
            // tsmSellSplit2
            // 
            this.tsmSellSplit2.Name = "tsmSellSplit2";
            this.tsmSellSplit2.Size = new System.Drawing.Size(193, 6);
            // 
            // mnuFind
            // 
            this.mnuFind.Name = "mnuFind";
            this.mnuFind.Size = new System.Drawing.Size(196, 22);
            this.mnuFind.Text = "查询";
            this.mnuFind.Click += new System.EventHandler(this.mnuFind_Click);
            // 
            // mnuScrapsMdc
            // 
            this.mnuScrapsMdc.Name = "mnuScrapsMdc";
            this.mnuScrapsMdc.Size = new System.Drawing.Size(196, 22);
            this.mnuScrapsMdc.Text = "报损";
            this.mnuScrapsMdc.Click += new System.EventHandler(this.mnuScrapsMdc_Click);
            // 
            // mnuReturnMdc
            // 
            this.mnuReturnMdc.Name = "mnuReturnMdc";
            this.mnuReturnMdc.Size = new System.Drawing.Size(196, 22);
            this.mnuReturnMdc.Text = "药品退销";
            this.mnuReturnMdc.Click += new System.EventHandler(this.mnuReturnMdc_Click);
            // 
            // mnuMemberLogin
            // 
            this.mnuMemberLogin.Name = "mnuMemberLogin";
            this.mnuMemberLogin.Size = new System.Drawing.Size(196, 22);
            this.mnuMemberLogin.Text = "会员申请";
            this.mnuMemberLogin.Click += new System.EventHandler(this.mnuMemberLogin_Click);
            // 
            // mnuMemberFill
            // 
            this.mnuMemberFill.Name = "mnuMemberFill";
            this.mnuMemberFill.Size = new System.Drawing.Size(196, 22);
            this.mnuMemberFill.Text = "会员充值";
            this.mnuMemberFill.Click += new System.EventHandler(this.mnuMemberFill_Click);
            // 
            // mnuMemberLost
            // 
            this.mnuMemberLost.Name = "mnuMemberLost";
            this.mnuMemberLost.Size = new System.Drawing.Size(196, 22);
            this.mnuMemberLost.Text = "会员挂失";
            this.mnuMemberLost.Click += new System.EventHandler(this.mnuMemberLost_Click);
            // 
            // mnuMemberEffective
            // 
            this.mnuMemberEffective.Name = "mnuMemberEffective";
            this.mnuMemberEffective.Size = new System.Drawing.Size(196, 22);
            this.mnuMemberEffective.Text = "会员启用";
            this.mnuMemberEffective.Click += new System.EventHandler(this.mnuMemberEffective_Click);
            // 
            // mnuMemberLogout
            // 
            this.mnuMemberLogout.Name = "mnuMemberLogout";
            this.mnuMemberLogout.Size = new System.Drawing.Size(196, 22);
            this.mnuMemberLogout.Text = "会员注销";
            this.mnuMemberLogout.Click += new System.EventHandler(this.mnuMemberLogout_Click);
            // 
            // tsmMemberSplit
            // 
            this.tsmMemberSplit.Name = "tsmMemberSplit";
            this.tsmMemberSplit.Size = new System.Drawing.Size(193, 6);
            // 
            // mnuMemberReturnMoney
            // 
            this.mnuMemberReturnMoney.Name = "mnuMemberReturnMoney";
            this.mnuMemberReturnMoney.Size = new System.Drawing.Size(196, 22);
            this.mnuMemberReturnMoney.Text = "积分返现";
            this.mnuMemberReturnMoney.Click += new System.EventHandler(this.mnuMemberReturnMoney_Click);
            // 
            // mnuPrintToolStripMenuItem
            // 
            this.mnuPrintToolStripMenuItem.Name = "mnuPrintToolStripMenuItem";
            this.mnuPrintToolStripMenuItem.ShortcutKeyDisplayString = "PrtSc";
            this.mnuPrintToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.mnuPrintToolStripMenuItem.Text = "打印";
            this.mnuPrintToolStripMenuItem.Click += new System.EventHandler(this.mnuPrintToolStripMenuItem_Click);
            // 
            // mnuOpenCashBoxToolStripMenuItem
            // 
            this.mnuOpenCashBoxToolStripMenuItem.Name = "mnuOpenCashBoxToolStripMenuItem";
            this.mnuOpenCashBoxToolStripMenuItem.ShortcutKeyDisplayString = "End";
            this.mnuOpenCashBoxToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.mnuOpenCashBoxToolStripMenuItem.Text = "开钱箱";
            this.mnuOpenCashBoxToolStripMenuItem.Click += new System.EventHandler(this.mnuOpenCashBoxToolStripMenuItem_Click);
            // 
            // posDispositionToolStripMenuItem
            // 
            this.posDispositionToolStripMenuItem.Name = "posDispositionToolStripMenuItem";
            this.posDispositionToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.posDispositionToolStripMenuItem.Text = "参数设置";
            this.posDispositionToolStripMenuItem.Click += new System.EventHandler(this.posDispositionToolStripMenuItem_Click);
            // 
            // tsmSystemSplit
            // 
            this.tsmSystemSplit.Name = "tsmSystemSplit";
            this.tsmSystemSplit.Size = new System.Drawing.Size(193, 6);
            // 
            // mnuPassword
            // 
            this.mnuPassword.Name = "mnuPassword";
            this.mnuPassword.Size = new System.Drawing.Size(196, 22);
            this.mnuPassword.Text = "修改密码";
            this.mnuPassword.Click += new System.EventHandler(this.mnuPassword_Click);
            // 
            // tmnuUserLogout
            // 
            this.tmnuUserLogout.Name = "tmnuUserLogout";
            this.tmnuUserLogout.Size = new System.Drawing.Size(196, 22);
            this.tmnuUserLogout.Text = "交班";
            this.tmnuUserLogout.Click += new System.EventHandler(this.tmnuUserLogout_Click);
            // 
            // tabSellMdc
            // 
            this.tabSellMdc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSellMdc.Controls.Add(this.tabMdcPage);
            this.tabSellMdc.Controls.Add(this.tabMdcChsPage);
            this.tabSellMdc.Location = new System.Drawing.Point(0, 25);
            this.tabSellMdc.Name = "tabSellMdc";
            this.tabSellMdc.SelectedIndex = 0;
            this.tabSellMdc.Size = new System.Drawing.Size(1016, 450);
            this.tabSellMdc.TabIndex = 0;
            this.tabSellMdc.SelectedIndexChanged += new System.EventHandler(this.tabSellMdc_SelectedIndexChanged);
            // 
            // tabMdcPage
            // 
            this.tabMdcPage.Controls.Add(this.plnMdc);
            this.tabMdcPage.Location = new System.Drawing.Point(4, 22);
            this.tabMdcPage.Name = "tabMdcPage";
            this.tabMdcPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabMdcPage.Size = new System.Drawing.Size(1008, 424);
            this.tabMdcPage.TabIndex = 0;
            this.tabMdcPage.Text = "成药";
            this.tabMdcPage.UseVisualStyleBackColor = true;
            // 
            // plnMdc
            // 
            this.plnMdc.Controls.Add(this.cboChsCode);
            this.plnMdc.Controls.Add(this.txtBarCode);
            this.plnMdc.Controls.Add(this.nebSellCount);
            this.plnMdc.Controls.Add(this.nebPrice);
            this.plnMdc.Controls.Add(this.cboPayWay);
            this.plnMdc.Controls.Add(this.cboSeller);
            this.plnMdc.Controls.Add(this.dgvSellList);
            this.plnMdc.Controls.Add(this.nebCount);
            this.plnMdc.Controls.Add(this.txtStandards);
            this.plnMdc.Controls.Add(this.txtProductionFactory);
            this.plnMdc.Controls.Add(this.txtLicenseTitle);
            this.plnMdc.Controls.Add(this.nebAllSum);
            this.plnMdc.Controls.Add(this.nebCost);
            this.plnMdc.Controls.Add(this.labBarCode);
            this.plnMdc.Controls.Add(this.labChsCode);
            this.plnMdc.Controls.Add(this.labSellCount);
            this.plnMdc.Controls.Add(this.lblUnit);
            this.plnMdc.Controls.Add(this.labCount);
            this.plnMdc.Controls.Add(this.labPrice);
            this.plnMdc.Controls.Add(this.labStandards);
            this.plnMdc.Controls.Add(this.labProductionFactory);
            this.plnMdc.Controls.Add(this.labLicenseTitle);
            this.plnMdc.Controls.Add(this.labConsumptionID);
            this.plnMdc.Controls.Add(this.lblConsumptionID);
            this.plnMdc.Controls.Add(this.labPayWay);
            this.plnMdc.Controls.Add(this.labSeller);
            this.plnMdc.Controls.Add(this.labAllSum);
            this.plnMdc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plnMdc.Location = new System.Drawing.Point(3, 3);
            this.plnMdc.Name = "plnMdc";
            this.plnMdc.Size = new System.Drawing.Size(1002, 418);
            this.plnMdc.TabIndex = 0;
            this.plnMdc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plnMdc_MouseDown);
            // 
            // cboChsCode
            // 
            this.cboChsCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cboChsCode.FormattingEnabled = true;
            this.cboChsCode.IntegralHeight = false;
            this.cboChsCode.Location = new System.Drawing.Point(242, 10);
            this.cboChsCode.Name = "cboChsCode";
            this.cboChsCode.Size = new System.Drawing.Size(200, 20);
            this.cboChsCode.TabIndex = 1;
            this.cboChsCode.Click += new System.EventHandler(this.cboChsCode_Click);
            this.cboChsCode.SelectedIndexChanged += new System.EventHandler(this.cboChsCode_SelectedIndexChanged);
            this.cboChsCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboChsCode_KeyDown);
            this.cboChsCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboChsCode_KeyPress);
            this.cboChsCode.Leave += new System.EventHandler(this.cboChsCode_Leave);
            // 
            // txtBarCode
            // 
            this.txtBarCode.Location = new System.Drawing.Point(56, 10);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(140, 21);
            this.txtBarCode.TabIndex = 0;
            this.txtBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarCode_KeyDown);
            // 
            // nebSellCount
            // 
            this.nebSellCount.DecimalLength = 0;
            this.nebSellCount.Enabled = false;
            this.nebSellCount.Location = new System.Drawing.Point(488, 10);
            this.nebSellCount.Name = "nebSellCount";
            this.nebSellCount.Size = new System.Drawing.Size(60, 21);
            this.nebSellCount.TabIndex = 2;
            this.nebSellCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebSellCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nebSellCount_KeyDown);
            this.nebSellCount.Validating += new System.ComponentModel.CancelEventHandler(this.nebSellCount_Validating);
            // 
            // nebPrice
            // 
            this.nebPrice.DecimalLength = 2;
            this.nebPrice.Enabled = false;
            this.nebPrice.Location = new System.Drawing.Point(742, 10);
            this.nebPrice.Name = "nebPrice";
            this.nebPrice.Size = new System.Drawing.Size(80, 21);
            this.nebPrice.TabIndex = 3;
            this.nebPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nebPrice_KeyDown);
            this.nebPrice.Validating += new System.ComponentModel.CancelEventHandler(this.nebPrice_Validating);
            // 
            // cboPayWay
            // 
            this.cboPayWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPayWay.Enabled = false;
            this.cboPayWay.FormattingEnabled = true;
            this.cboPayWay.Location = new System.Drawing.Point(286, 70);
            this.cboPayWay.Name = "cboPayWay";
            this.cboPayWay.Size = new System.Drawing.Size(100, 20);
            this.cboPayWay.TabIndex = 4;
            this.cboPayWay.SelectedIndexChanged += new System.EventHandler(this.cboPayWay_SelectedIndexChanged);
            // 
            // cboSeller
            // 
            this.cboSeller.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeller.Enabled = false;
            this.cboSeller.FormattingEnabled = true;
            this.cboSeller.Location = new System.Drawing.Point(442, 70);
            this.cboSeller.Name = "cboSeller";
            this.cboSeller.Size = new System.Drawing.Size(100, 20);
            this.cboSeller.TabIndex = 5;
            // 
            // dgvSellList
            // 
            this.dgvSellList.AllowUserToAddRows = false;
            this.dgvSellList.AllowUserToDeleteRows = false;
            this.dgvSellList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSellList.BackgroundColor = System.Drawing.Color.White;
            this.dgvSellList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSellList.Location = new System.Drawing.Point(8, 100);
            this.dgvSellList.MultiSelect = false;
            this.dgvSellList.Name = "dgvSellList";
            this.dgvSellList.ReadOnly = true;
            this.dgvSellList.RowTemplate.Height = 23;
            this.dgvSellList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSellList.Size = new System.Drawing.Size(986, 310);
            this.dgvSellList.TabIndex = 6;
            this.dgvSellList.SelectionChanged += new System.EventHandler(this.dgvSellList_SelectionChanged);
            this.dgvSellList.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvSellList_RowsRemoved);
            this.dgvSellList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvSellList_MouseDown);
            // 
            // nebCount
            // 
            this.nebCount.DecimalLength = 0;
            this.nebCount.Location = new System.Drawing.Point(636, 10);
            this.nebCount.Name = "nebCount";
            this.nebCount.ReadOnly = true;
            this.nebCount.Size = new System.Drawing.Size(60, 21);
            this.nebCount.TabIndex = 7;
            this.nebCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtStandards
            // 
            this.txtStandards.Location = new System.Drawing.Point(56, 40);
            this.txtStandards.Name = "txtStandards";
            this.txtStandards.ReadOnly = true;
            this.txtStandards.Size = new System.Drawing.Size(140, 21);
            this.txtStandards.TabIndex = 8;
            // 
            // txtProductionFactory
            // 
            this.txtProductionFactory.Location = new System.Drawing.Point(262, 40);
            this.txtProductionFactory.Name = "txtProductionFactory";
            this.txtProductionFactory.ReadOnly = true;
            this.txtProductionFactory.Size = new System.Drawing.Size(250, 21);
            this.txtProductionFactory.TabIndex = 9;
            // 
            // txtLicenseTitle
            // 
            this.txtLicenseTitle.Location = new System.Drawing.Point(580, 40);
            this.txtLicenseTitle.Name = "txtLicenseTitle";
            this.txtLicenseTitle.ReadOnly = true;
            this.txtLicenseTitle.Size = new System.Drawing.Size(242, 21);
            this.txtLicenseTitle.TabIndex = 10;
            // 
            // nebAllSum
            // 
            this.nebAllSum.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.nebAllSum.DecimalLength = 2;
            this.nebAllSum.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nebAllSum.ForeColor = System.Drawing.Color.Red;
            this.nebAllSum.Location = new System.Drawing.Point(846, 40);
            this.nebAllSum.Name = "nebAllSum";
            this.nebAllSum.ReadOnly = true;
            this.nebAllSum.Size = new System.Drawing.Size(148, 35);
            this.nebAllSum.TabIndex = 11;
            this.nebAllSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nebCost
            // 
            this.nebCost.DecimalLength = 2;
            this.nebCost.Location = new System.Drawing.Point(846, 10);
            this.nebCost.Name = "nebCost";
            this.nebCost.ReadOnly = true;
            this.nebCost.Size = new System.Drawing.Size(60, 21);
            this.nebCost.TabIndex = 12;
            this.nebCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCost.Visible = false;
            // 
            // labBarCode
            // 
            this.labBarCode.AutoSize = true;
            this.labBarCode.Location = new System.Drawing.Point(8, 14);
            this.labBarCode.Name = "labBarCode";
            this.labBarCode.Size = new System.Drawing.Size(41, 12);
            this.labBarCode.TabIndex = 13;
            this.labBarCode.Text = "条形码";
            // 
            // labChsCode
            // 
            this.labChsCode.AutoSize = true;
            this.labChsCode.Location = new System.Drawing.Point(206, 14);
            this.labChsCode.Name = "labChsCode";
            this.labChsCode.Size = new System.Drawing.Size(29, 12);
            this.labChsCode.TabIndex = 14;
            this.labChsCode.Text = "检索";
            // 
            // labSellCount
            // 
            this.labSellCount.AutoSize = true;
            this.labSellCount.Location = new System.Drawing.Point(452, 14);
            this.labSellCount.Name = "labSellCount";
            this.labSellCount.Size = new System.Drawing.Size(29, 12);
            this.labSellCount.TabIndex = 15;
            this.labSellCount.Text = "数量";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = false;
            this.lblUnit.Location = new System.Drawing.Point(552, 10);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(40, 21);
            this.lblUnit.TabIndex = 16;
            this.lblUnit.Text = "";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labCount
            // 
            this.labCount.AutoSize = true;
            this.labCount.Location = new System.Drawing.Point(600, 14);
            this.labCount.Name = "labCount";
            this.labCount.Size = new System.Drawing.Size(29, 12);
            this.labCount.TabIndex = 17;
            this.labCount.Text = "库存";
            // 
            // labPrice
            // 
            this.labPrice.AutoSize = true;
            this.labPrice.Location = new System.Drawing.Point(706, 14);
            this.labPrice.Name = "labPrice";
            this.labPrice.Size = new System.Drawing.Size(29, 12);
            this.labPrice.TabIndex = 18;
            this.labPrice.Text = "单价";
            // 
            // labStandards
            // 
            this.labStandards.AutoSize = true;
            this.labStandards.Location = new System.Drawing.Point(8, 44);
            this.labStandards.Name = "labStandards";
            this.labStandards.Size = new System.Drawing.Size(29, 12);
            this.labStandards.TabIndex = 19;
            this.labStandards.Text = "规格";
            // 
            // labProductionFactory
            // 
            this.labProductionFactory.AutoSize = true;
            this.labProductionFactory.Location = new System.Drawing.Point(206, 44);
            this.labProductionFactory.Name = "labProductionFactory";
            this.labProductionFactory.Size = new System.Drawing.Size(53, 12);
            this.labProductionFactory.TabIndex = 20;
            this.labProductionFactory.Text = "生产厂家";
            // 
            // labLicenseTitle
            // 
            this.labLicenseTitle.AutoSize = true;
            this.labLicenseTitle.Location = new System.Drawing.Point(522, 44);
            this.labLicenseTitle.Name = "labLicenseTitle";
            this.labLicenseTitle.Size = new System.Drawing.Size(53, 12);
            this.labLicenseTitle.TabIndex = 21;
            this.labLicenseTitle.Text = "批准文号";
            // 
            // labConsumptionID
            // 
            this.labConsumptionID.AutoSize = true;
            this.labConsumptionID.Location = new System.Drawing.Point(8, 74);
            this.labConsumptionID.Name = "labConsumptionID";
            this.labConsumptionID.Size = new System.Drawing.Size(53, 12);
            this.labConsumptionID.TabIndex = 22;
            this.labConsumptionID.Text = "销售单号";
            // 
            // lblConsumptionID
            // 
            this.lblConsumptionID.AutoSize = false;
            this.lblConsumptionID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblConsumptionID.Location = new System.Drawing.Point(68, 70);
            this.lblConsumptionID.Name = "lblConsumptionID";
            this.lblConsumptionID.Size = new System.Drawing.Size(150, 21);
            this.lblConsumptionID.TabIndex = 23;
            this.lblConsumptionID.Text = "";
            this.lblConsumptionID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labPayWay
            // 
            this.labPayWay.AutoSize = true;
            this.labPayWay.Location = new System.Drawing.Point(228, 74);
            this.labPayWay.Name = "labPayWay";
            this.labPayWay.Size = new System.Drawing.Size(53, 12);
            this.labPayWay.TabIndex = 24;
            this.labPayWay.Text = "付款方式";
            // 
            // labSeller
            // 
            this.labSeller.AutoSize = true;
            this.labSeller.Location = new System.Drawing.Point(396, 74);
            this.labSeller.Name = "labSeller";
            this.labSeller.Size = new System.Drawing.Size(41, 12);
            this.labSeller.TabIndex = 25;
            this.labSeller.Text = "导购员";
            // 
            // labAllSum
            // 
            this.labAllSum.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labAllSum.AutoSize = true;
            this.labAllSum.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labAllSum.Location = new System.Drawing.Point(846, 14);
            this.labAllSum.Name = "labAllSum";
            this.labAllSum.Size = new System.Drawing.Size(40, 16);
            this.labAllSum.TabIndex = 26;
            this.labAllSum.Text = "合计";
            // 
            // tabMdcChsPage
            // 
            this.tabMdcChsPage.Controls.Add(this.plnMdcChs);
            this.tabMdcChsPage.Location = new System.Drawing.Point(4, 22);
            this.tabMdcChsPage.Name = "tabMdcChsPage";
            this.tabMdcChsPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabMdcChsPage.Size = new System.Drawing.Size(1008, 424);
            this.tabMdcChsPage.TabIndex = 1;
            this.tabMdcChsPage.Text = "中药";
            this.tabMdcChsPage.UseVisualStyleBackColor = true;
            // 
            // plnMdcChs
            // 
            this.plnMdcChs.Controls.Add(this.txtChsCode);
            this.plnMdcChs.Controls.Add(this.txtChsID);
            this.plnMdcChs.Controls.Add(this.txtSellCount);
            this.plnMdcChs.Controls.Add(this.nudAmount);
            this.plnMdcChs.Controls.Add(this.nebChsOutPrice);
            this.plnMdcChs.Controls.Add(this.cboChsPayWay);
            this.plnMdcChs.Controls.Add(this.chkIsPrescribe);
            this.plnMdcChs.Controls.Add(this.dgvSellChsList);
            this.plnMdcChs.Controls.Add(this.txtCount);
            this.plnMdcChs.Controls.Add(this.txtChsStandards);
            this.plnMdcChs.Controls.Add(this.txtProductionArea);
            this.plnMdcChs.Controls.Add(this.nebChsAllSum);
            this.plnMdcChs.Controls.Add(this.nebChsCost);
            this.plnMdcChs.Controls.Add(this.labChsID);
            this.plnMdcChs.Controls.Add(this.labChsCodeChs);
            this.plnMdcChs.Controls.Add(this.labChsSellCount);
            this.plnMdcChs.Controls.Add(this.lblChsUnit);
            this.plnMdcChs.Controls.Add(this.labAmount);
            this.plnMdcChs.Controls.Add(this.labChsCount);
            this.plnMdcChs.Controls.Add(this.labChsOutPrice);
            this.plnMdcChs.Controls.Add(this.labChsStandards);
            this.plnMdcChs.Controls.Add(this.labProductionArea);
            this.plnMdcChs.Controls.Add(this.labChsConsumptionID);
            this.plnMdcChs.Controls.Add(this.lblChsConsumptionID);
            this.plnMdcChs.Controls.Add(this.labChsPayWay);
            this.plnMdcChs.Controls.Add(this.labChsAllSum);
            this.plnMdcChs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plnMdcChs.Location = new System.Drawing.Point(3, 3);
            this.plnMdcChs.Name = "plnMdcChs";
            this.plnMdcChs.Size = new System.Drawing.Size(1002, 418);
            this.plnMdcChs.TabIndex = 0;
            this.plnMdcChs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plnMdcChs_MouseDown);
            // 
            // txtChsCode
            // 
            this.txtChsCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.txtChsCode.FormattingEnabled = true;
            this.txtChsCode.IntegralHeight = false;
            this.txtChsCode.Location = new System.Drawing.Point(182, 10);
            this.txtChsCode.Name = "txtChsCode";
            this.txtChsCode.Size = new System.Drawing.Size(200, 20);
            this.txtChsCode.TabIndex = 1;
            this.txtChsCode.Click += new System.EventHandler(this.txtChsCode_Click);
            this.txtChsCode.SelectedIndexChanged += new System.EventHandler(this.txtChsCode_SelectedIndexChanged);
            this.txtChsCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChsCode_KeyDown);
            this.txtChsCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChsCode_KeyPress);
            this.txtChsCode.Leave += new System.EventHandler(this.txtChsCode_Leave);
            // 
            // txtChsID
            // 
            this.txtChsID.Location = new System.Drawing.Point(56, 10);
            this.txtChsID.Name = "txtChsID";
            this.txtChsID.Size = new System.Drawing.Size(80, 21);
            this.txtChsID.TabIndex = 0;
            this.txtChsID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChsID_KeyDown);
            // 
            // txtSellCount
            // 
            this.txtSellCount.Enabled = false;
            this.txtSellCount.Location = new System.Drawing.Point(428, 10);
            this.txtSellCount.Name = "txtSellCount";
            this.txtSellCount.Size = new System.Drawing.Size(50, 21);
            this.txtSellCount.TabIndex = 2;
            this.txtSellCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSellCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSellCount_KeyDown);
            this.txtSellCount.Validating += new System.ComponentModel.CancelEventHandler(this.txtSellCount_Validating);
            // 
            // nudAmount
            // 
            this.nudAmount.Enabled = false;
            this.nudAmount.Location = new System.Drawing.Point(560, 10);
            this.nudAmount.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudAmount.Name = "nudAmount";
            this.nudAmount.Size = new System.Drawing.Size(50, 21);
            this.nudAmount.TabIndex = 3;
            this.nudAmount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudAmount_KeyDown);
            this.nudAmount.Validating += new System.ComponentModel.CancelEventHandler(this.nudAmount_Validating);
            // 
            // nebChsOutPrice
            // 
            this.nebChsOutPrice.DecimalLength = 2;
            this.nebChsOutPrice.Enabled = false;
            this.nebChsOutPrice.Location = new System.Drawing.Point(762, 10);
            this.nebChsOutPrice.Name = "nebChsOutPrice";
            this.nebChsOutPrice.Size = new System.Drawing.Size(70, 21);
            this.nebChsOutPrice.TabIndex = 4;
            this.nebChsOutPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebChsOutPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nebChsOutPrice_KeyDown);
            this.nebChsOutPrice.Validating += new System.ComponentModel.CancelEventHandler(this.nebChsOutPrice_Validating);
            // 
            // cboChsPayWay
            // 
            this.cboChsPayWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChsPayWay.Enabled = false;
            this.cboChsPayWay.FormattingEnabled = true;
            this.cboChsPayWay.Location = new System.Drawing.Point(286, 70);
            this.cboChsPayWay.Name = "cboChsPayWay";
            this.cboChsPayWay.Size = new System.Drawing.Size(100, 20);
            this.cboChsPayWay.TabIndex = 5;
            this.cboChsPayWay.SelectedIndexChanged += new System.EventHandler(this.cboChsPayWay_SelectedIndexChanged);
            // 
            // chkIsPrescribe
            // 
            this.chkIsPrescribe.AutoSize = true;
            this.chkIsPrescribe.Enabled = false;
            this.chkIsPrescribe.Location = new System.Drawing.Point(530, 42);
            this.chkIsPrescribe.Name = "chkIsPrescribe";
            this.chkIsPrescribe.Size = new System.Drawing.Size(48, 16);
            this.chkIsPrescribe.TabIndex = 6;
            this.chkIsPrescribe.Text = "处方";
            this.chkIsPrescribe.UseVisualStyleBackColor = true;
            this.chkIsPrescribe.CheckedChanged += new System.EventHandler(this.chkIsPrescribe_CheckStateChanged);
            // 
            // dgvSellChsList
            // 
            this.dgvSellChsList.AllowUserToAddRows = false;
            this.dgvSellChsList.AllowUserToDeleteRows = false;
            this.dgvSellChsList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSellChsList.BackgroundColor = System.Drawing.Color.White;
            this.dgvSellChsList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSellChsList.Location = new System.Drawing.Point(8, 100);
            this.dgvSellChsList.MultiSelect = false;
            this.dgvSellChsList.Name = "dgvSellChsList";
            this.dgvSellChsList.ReadOnly = true;
            this.dgvSellChsList.RowTemplate.Height = 23;
            this.dgvSellChsList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSellChsList.Size = new System.Drawing.Size(986, 310);
            this.dgvSellChsList.TabIndex = 7;
            this.dgvSellChsList.SelectionChanged += new System.EventHandler(this.dgvSellChsList_SelectionChanged);
            this.dgvSellChsList.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvSellChsList_RowsRemoved);
            this.dgvSellChsList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvSellChsList_MouseDown);
            // 
            // txtCount
            // 
            this.txtCount.Location = new System.Drawing.Point(656, 10);
            this.txtCount.Name = "txtCount";
            this.txtCount.ReadOnly = true;
            this.txtCount.Size = new System.Drawing.Size(60, 21);
            this.txtCount.TabIndex = 8;
            this.txtCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtChsStandards
            // 
            this.txtChsStandards.Location = new System.Drawing.Point(56, 40);
            this.txtChsStandards.Name = "txtChsStandards";
            this.txtChsStandards.ReadOnly = true;
            this.txtChsStandards.Size = new System.Drawing.Size(180, 21);
            this.txtChsStandards.TabIndex = 9;
            // 
            // txtProductionArea
            // 
            this.txtProductionArea.Location = new System.Drawing.Point(282, 40);
            this.txtProductionArea.Name = "txtProductionArea";
            this.txtProductionArea.ReadOnly = true;
            this.txtProductionArea.Size = new System.Drawing.Size(230, 21);
            this.txtProductionArea.TabIndex = 10;
            // 
            // nebChsAllSum
            // 
            this.nebChsAllSum.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.nebChsAllSum.DecimalLength = 2;
            this.nebChsAllSum.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nebChsAllSum.ForeColor = System.Drawing.Color.Red;
            this.nebChsAllSum.Location = new System.Drawing.Point(846, 40);
            this.nebChsAllSum.Name = "nebChsAllSum";
            this.nebChsAllSum.ReadOnly = true;
            this.nebChsAllSum.Size = new System.Drawing.Size(148, 35);
            this.nebChsAllSum.TabIndex = 11;
            this.nebChsAllSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nebChsCost
            // 
            this.nebChsCost.DecimalLength = 2;
            this.nebChsCost.Location = new System.Drawing.Point(846, 10);
            this.nebChsCost.Name = "nebChsCost";
            this.nebChsCost.ReadOnly = true;
            this.nebChsCost.Size = new System.Drawing.Size(60, 21);
            this.nebChsCost.TabIndex = 12;
            this.nebChsCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebChsCost.Visible = false;
            // 
            // labChsID
            // 
            this.labChsID.AutoSize = true;
            this.labChsID.Location = new System.Drawing.Point(8, 14);
            this.labChsID.Name = "labChsID";
            this.labChsID.Size = new System.Drawing.Size(41, 12);
            this.labChsID.TabIndex = 13;
            this.labChsID.Text = "中药ID";
            // 
            // labChsCodeChs
            // 
            this.labChsCodeChs.AutoSize = true;
            this.labChsCodeChs.Location = new System.Drawing.Point(146, 14);
            this.labChsCodeChs.Name = "labChsCodeChs";
            this.labChsCodeChs.Size = new System.Drawing.Size(29, 12);
            this.labChsCodeChs.TabIndex = 14;
            this.labChsCodeChs.Text = "检索";
            // 
            // labChsSellCount
            // 
            this.labChsSellCount.AutoSize = true;
            this.labChsSellCount.Location = new System.Drawing.Point(392, 14);
            this.labChsSellCount.Name = "labChsSellCount";
            this.labChsSellCount.Size = new System.Drawing.Size(29, 12);
            this.labChsSellCount.TabIndex = 15;
            this.labChsSellCount.Text = "数量";
            // 
            // lblChsUnit
            // 
            this.lblChsUnit.AutoSize = false;
            this.lblChsUnit.Location = new System.Drawing.Point(482, 10);
            this.lblChsUnit.Name = "lblChsUnit";
            this.lblChsUnit.Size = new System.Drawing.Size(36, 21);
            this.lblChsUnit.TabIndex = 16;
            this.lblChsUnit.Text = "";
            this.lblChsUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labAmount
            // 
            this.labAmount.AutoSize = true;
            this.labAmount.Location = new System.Drawing.Point(524, 14);
            this.labAmount.Name = "labAmount";
            this.labAmount.Size = new System.Drawing.Size(29, 12);
            this.labAmount.TabIndex = 17;
            this.labAmount.Text = "剂数";
            // 
            // labChsCount
            // 
            this.labChsCount.AutoSize = true;
            this.labChsCount.Location = new System.Drawing.Point(620, 14);
            this.labChsCount.Name = "labChsCount";
            this.labChsCount.Size = new System.Drawing.Size(29, 12);
            this.labChsCount.TabIndex = 18;
            this.labChsCount.Text = "库存";
            // 
            // labChsOutPrice
            // 
            this.labChsOutPrice.AutoSize = true;
            this.labChsOutPrice.Location = new System.Drawing.Point(726, 14);
            this.labChsOutPrice.Name = "labChsOutPrice";
            this.labChsOutPrice.Size = new System.Drawing.Size(29, 12);
            this.labChsOutPrice.TabIndex = 19;
            this.labChsOutPrice.Text = "单价";
            // 
            // labChsStandards
            // 
            this.labChsStandards.AutoSize = true;
            this.labChsStandards.Location = new System.Drawing.Point(8, 44);
            this.labChsStandards.Name = "labChsStandards";
            this.labChsStandards.Size = new System.Drawing.Size(29, 12);
            this.labChsStandards.TabIndex = 20;
            this.labChsStandards.Text = "规格";
            // 
            // labProductionArea
            // 
            this.labProductionArea.AutoSize = true;
            this.labProductionArea.Location = new System.Drawing.Point(246, 44);
            this.labProductionArea.Name = "labProductionArea";
            this.labProductionArea.Size = new System.Drawing.Size(29, 12);
            this.labProductionArea.TabIndex = 21;
            this.labProductionArea.Text = "产地";
            // 
            // labChsConsumptionID
            // 
            this.labChsConsumptionID.AutoSize = true;
            this.labChsConsumptionID.Location = new System.Drawing.Point(8, 74);
            this.labChsConsumptionID.Name = "labChsConsumptionID";
            this.labChsConsumptionID.Size = new System.Drawing.Size(53, 12);
            this.labChsConsumptionID.TabIndex = 22;
            this.labChsConsumptionID.Text = "销售单号";
            // 
            // lblChsConsumptionID
            // 
            this.lblChsConsumptionID.AutoSize = false;
            this.lblChsConsumptionID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblChsConsumptionID.Location = new System.Drawing.Point(68, 70);
            this.lblChsConsumptionID.Name = "lblChsConsumptionID";
            this.lblChsConsumptionID.Size = new System.Drawing.Size(150, 21);
            this.lblChsConsumptionID.TabIndex = 23;
            this.lblChsConsumptionID.Text = "";
            this.lblChsConsumptionID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labChsPayWay
            // 
            this.labChsPayWay.AutoSize = true;
            this.labChsPayWay.Location = new System.Drawing.Point(228, 74);
            this.labChsPayWay.Name = "labChsPayWay";
            this.labChsPayWay.Size = new System.Drawing.Size(53, 12);
            this.labChsPayWay.TabIndex = 24;
            this.labChsPayWay.Text = "付款方式";
            // 
            // labChsAllSum
            // 
            this.labChsAllSum.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labChsAllSum.AutoSize = true;
            this.labChsAllSum.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labChsAllSum.Location = new System.Drawing.Point(846, 14);
            this.labChsAllSum.Name = "labChsAllSum";
            this.labChsAllSum.Size = new System.Drawing.Size(40, 16);
            this.labChsAllSum.TabIndex = 25;
            this.labChsAllSum.Text = "合计";
            // 
            // gpbFindMember
            // 
            this.gpbFindMember.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gpbFindMember.Controls.Add(this.rdbID);
            this.gpbFindMember.Controls.Add(this.txtID);
            this.gpbFindMember.Controls.Add(this.rdbIdentityCard);
            this.gpbFindMember.Controls.Add(this.txtIdentityCard);
            this.gpbFindMember.Controls.Add(this.rdoPhone);
            this.gpbFindMember.Controls.Add(this.txtPhone);
            this.gpbFindMember.Location = new System.Drawing.Point(4, 479);
            this.gpbFindMember.Name = "gpbFindMember";
            this.gpbFindMember.Size = new System.Drawing.Size(250, 194);
            this.gpbFindMember.TabIndex = 1;
            this.gpbFindMember.TabStop = false;
            this.gpbFindMember.Text = "会员查询";
            // 
            // rdbID
            // 
            this.rdbID.AutoSize = true;
            this.rdbID.Location = new System.Drawing.Point(14, 40);
            this.rdbID.Name = "rdbID";
            this.rdbID.Size = new System.Drawing.Size(48, 16);
            this.rdbID.TabIndex = 0;
            this.rdbID.Text = "卡号";
            this.rdbID.UseVisualStyleBackColor = true;
            this.rdbID.CheckedChanged += new System.EventHandler(this.rdbID_CheckedChanged);
            // 
            // txtID
            // 
            this.txtID.Enabled = false;
            this.txtID.Location = new System.Drawing.Point(90, 38);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(146, 21);
            this.txtID.TabIndex = 1;
            this.txtID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtID_KeyDown);
            // 
            // rdbIdentityCard
            // 
            this.rdbIdentityCard.AutoSize = true;
            this.rdbIdentityCard.Location = new System.Drawing.Point(14, 80);
            this.rdbIdentityCard.Name = "rdbIdentityCard";
            this.rdbIdentityCard.Size = new System.Drawing.Size(60, 16);
            this.rdbIdentityCard.TabIndex = 2;
            this.rdbIdentityCard.Text = "身份证";
            this.rdbIdentityCard.UseVisualStyleBackColor = true;
            this.rdbIdentityCard.CheckedChanged += new System.EventHandler(this.rdbIdentityCard_CheckedChanged);
            // 
            // txtIdentityCard
            // 
            this.txtIdentityCard.Enabled = false;
            this.txtIdentityCard.Location = new System.Drawing.Point(90, 78);
            this.txtIdentityCard.Name = "txtIdentityCard";
            this.txtIdentityCard.Size = new System.Drawing.Size(146, 21);
            this.txtIdentityCard.TabIndex = 3;
            this.txtIdentityCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIdentityCard_KeyDown);
            // 
            // rdoPhone
            // 
            this.rdoPhone.AutoSize = true;
            this.rdoPhone.Location = new System.Drawing.Point(14, 120);
            this.rdoPhone.Name = "rdoPhone";
            this.rdoPhone.Size = new System.Drawing.Size(48, 16);
            this.rdoPhone.TabIndex = 4;
            this.rdoPhone.Text = "电话";
            this.rdoPhone.UseVisualStyleBackColor = true;
            this.rdoPhone.CheckedChanged += new System.EventHandler(this.rdoPhone_CheckedChanged);
            // 
            // txtPhone
            // 
            this.txtPhone.Enabled = false;
            this.txtPhone.Location = new System.Drawing.Point(90, 118);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(146, 21);
            this.txtPhone.TabIndex = 5;
            this.txtPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPhone_KeyDown);
            // 
            // gpbMember
            // 
            this.gpbMember.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpbMember.Controls.Add(this.labUserID);
            this.gpbMember.Controls.Add(this.txtUserID);
            this.gpbMember.Controls.Add(this.labCardState);
            this.gpbMember.Controls.Add(this.txtCardState);
            this.gpbMember.Controls.Add(this.labName);
            this.gpbMember.Controls.Add(this.txtName);
            this.gpbMember.Controls.Add(this.labSex);
            this.gpbMember.Controls.Add(this.rdbMan);
            this.gpbMember.Controls.Add(this.rdbWoman);
            this.gpbMember.Controls.Add(this.labIdentity);
            this.gpbMember.Controls.Add(this.txtIdentity);
            this.gpbMember.Controls.Add(this.labBirthday);
            this.gpbMember.Controls.Add(this.dtpBirthday);
            this.gpbMember.Controls.Add(this.labDiscount);
            this.gpbMember.Controls.Add(this.nebDiscount);
            this.gpbMember.Controls.Add(this.labCash);
            this.gpbMember.Controls.Add(this.nebCash);
            this.gpbMember.Controls.Add(this.labCurPay);
            this.gpbMember.Controls.Add(this.nebCurPay);
            this.gpbMember.Controls.Add(this.labAllCash);
            this.gpbMember.Controls.Add(this.nebAllCash);
            this.gpbMember.Controls.Add(this.labFraction);
            this.gpbMember.Controls.Add(this.nebFraction);
            this.gpbMember.Controls.Add(this.labCurFraction);
            this.gpbMember.Controls.Add(this.nebCurFraction);
            this.gpbMember.Controls.Add(this.labAllFraction);
            this.gpbMember.Controls.Add(this.nebAllFraction);
            this.gpbMember.Location = new System.Drawing.Point(260, 479);
            this.gpbMember.Name = "gpbMember";
            this.gpbMember.Size = new System.Drawing.Size(752, 194);
            this.gpbMember.TabIndex = 2;
            this.gpbMember.TabStop = false;
            this.gpbMember.Text = "会员信息";
            // 
            // labUserID
            // 
            this.labUserID.AutoSize = true;
            this.labUserID.Location = new System.Drawing.Point(12, 28);
            this.labUserID.Name = "labUserID";
            this.labUserID.Size = new System.Drawing.Size(29, 12);
            this.labUserID.TabIndex = 0;
            this.labUserID.Text = "卡号";
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(72, 24);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.ReadOnly = true;
            this.txtUserID.Size = new System.Drawing.Size(120, 21);
            this.txtUserID.TabIndex = 1;
            // 
            // labCardState
            // 
            this.labCardState.AutoSize = true;
            this.labCardState.Location = new System.Drawing.Point(204, 28);
            this.labCardState.Name = "labCardState";
            this.labCardState.Size = new System.Drawing.Size(29, 12);
            this.labCardState.TabIndex = 2;
            this.labCardState.Text = "状态";
            // 
            // txtCardState
            // 
            this.txtCardState.Location = new System.Drawing.Point(264, 24);
            this.txtCardState.Name = "txtCardState";
            this.txtCardState.ReadOnly = true;
            this.txtCardState.Size = new System.Drawing.Size(120, 21);
            this.txtCardState.TabIndex = 3;
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new System.Drawing.Point(396, 28);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(29, 12);
            this.labName.TabIndex = 4;
            this.labName.Text = "姓名";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(456, 24);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(120, 21);
            this.txtName.TabIndex = 5;
            // 
            // labSex
            // 
            this.labSex.AutoSize = true;
            this.labSex.Location = new System.Drawing.Point(588, 28);
            this.labSex.Name = "labSex";
            this.labSex.Size = new System.Drawing.Size(29, 12);
            this.labSex.TabIndex = 6;
            this.labSex.Text = "性别";
            // 
            // rdbMan
            // 
            this.rdbMan.AutoCheck = false;
            this.rdbMan.AutoSize = true;
            this.rdbMan.Location = new System.Drawing.Point(648, 27);
            this.rdbMan.Name = "rdbMan";
            this.rdbMan.Size = new System.Drawing.Size(36, 16);
            this.rdbMan.TabIndex = 7;
            this.rdbMan.TabStop = false;
            this.rdbMan.Text = "男";
            this.rdbMan.UseVisualStyleBackColor = true;
            // 
            // rdbWoman
            // 
            this.rdbWoman.AutoCheck = false;
            this.rdbWoman.AutoSize = true;
            this.rdbWoman.Location = new System.Drawing.Point(698, 27);
            this.rdbWoman.Name = "rdbWoman";
            this.rdbWoman.Size = new System.Drawing.Size(36, 16);
            this.rdbWoman.TabIndex = 8;
            this.rdbWoman.TabStop = false;
            this.rdbWoman.Text = "女";
            this.rdbWoman.UseVisualStyleBackColor = true;
            // 
            // labIdentity
            // 
            this.labIdentity.AutoSize = true;
            this.labIdentity.Location = new System.Drawing.Point(12, 68);
            this.labIdentity.Name = "labIdentity";
            this.labIdentity.Size = new System.Drawing.Size(41, 12);
            this.labIdentity.TabIndex = 9;
            this.labIdentity.Text = "身份证";
            // 
            // txtIdentity
            // 
            this.txtIdentity.Location = new System.Drawing.Point(72, 64);
            this.txtIdentity.Name = "txtIdentity";
            this.txtIdentity.ReadOnly = true;
            this.txtIdentity.Size = new System.Drawing.Size(120, 21);
            this.txtIdentity.TabIndex = 10;
            // 
            // labBirthday
            // 
            this.labBirthday.AutoSize = true;
            this.labBirthday.Location = new System.Drawing.Point(204, 68);
            this.labBirthday.Name = "labBirthday";
            this.labBirthday.Size = new System.Drawing.Size(29, 12);
            this.labBirthday.TabIndex = 11;
            this.labBirthday.Text = "生日";
            // 
            // dtpBirthday
            // 
            this.dtpBirthday.Location = new System.Drawing.Point(264, 64);
            this.dtpBirthday.Name = "dtpBirthday";
            this.dtpBirthday.ReadOnly = true;
            this.dtpBirthday.Size = new System.Drawing.Size(120, 21);
            this.dtpBirthday.TabIndex = 12;
            // 
            // labDiscount
            // 
            this.labDiscount.AutoSize = true;
            this.labDiscount.Location = new System.Drawing.Point(396, 68);
            this.labDiscount.Name = "labDiscount";
            this.labDiscount.Size = new System.Drawing.Size(47, 12);
            this.labDiscount.TabIndex = 13;
            this.labDiscount.Text = "折扣(%)";
            // 
            // nebDiscount
            // 
            this.nebDiscount.DecimalLength = 0;
            this.nebDiscount.Location = new System.Drawing.Point(456, 64);
            this.nebDiscount.Name = "nebDiscount";
            this.nebDiscount.ReadOnly = true;
            this.nebDiscount.Size = new System.Drawing.Size(120, 21);
            this.nebDiscount.TabIndex = 14;
            this.nebDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labCash
            // 
            this.labCash.AutoSize = true;
            this.labCash.Location = new System.Drawing.Point(12, 108);
            this.labCash.Name = "labCash";
            this.labCash.Size = new System.Drawing.Size(53, 12);
            this.labCash.TabIndex = 15;
            this.labCash.Text = "卡内余额";
            // 
            // nebCash
            // 
            this.nebCash.DecimalLength = 2;
            this.nebCash.Location = new System.Drawing.Point(72, 104);
            this.nebCash.Name = "nebCash";
            this.nebCash.ReadOnly = true;
            this.nebCash.Size = new System.Drawing.Size(120, 21);
            this.nebCash.TabIndex = 16;
            this.nebCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labCurPay
            // 
            this.labCurPay.AutoSize = true;
            this.labCurPay.Location = new System.Drawing.Point(204, 108);
            this.labCurPay.Name = "labCurPay";
            this.labCurPay.Size = new System.Drawing.Size(53, 12);
            this.labCurPay.TabIndex = 17;
            this.labCurPay.Text = "本次消费";
            // 
            // nebCurPay
            // 
            this.nebCurPay.DecimalLength = 2;
            this.nebCurPay.Location = new System.Drawing.Point(264, 104);
            this.nebCurPay.Name = "nebCurPay";
            this.nebCurPay.ReadOnly = true;
            this.nebCurPay.Size = new System.Drawing.Size(120, 21);
            this.nebCurPay.TabIndex = 18;
            this.nebCurPay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labAllCash
            // 
            this.labAllCash.AutoSize = true;
            this.labAllCash.Location = new System.Drawing.Point(396, 108);
            this.labAllCash.Name = "labAllCash";
            this.labAllCash.Size = new System.Drawing.Size(53, 12);
            this.labAllCash.TabIndex = 19;
            this.labAllCash.Text = "剩余金额";
            // 
            // nebAllCash
            // 
            this.nebAllCash.DecimalLength = 2;
            this.nebAllCash.Location = new System.Drawing.Point(456, 104);
            this.nebAllCash.Name = "nebAllCash";
            this.nebAllCash.ReadOnly = true;
            this.nebAllCash.Size = new System.Drawing.Size(120, 21);
            this.nebAllCash.TabIndex = 20;
            this.nebAllCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labFraction
            // 
            this.labFraction.AutoSize = true;
            this.labFraction.Location = new System.Drawing.Point(12, 148);
            this.labFraction.Name = "labFraction";
            this.labFraction.Size = new System.Drawing.Size(53, 12);
            this.labFraction.TabIndex = 21;
            this.labFraction.Text = "原有积分";
            // 
            // nebFraction
            // 
            this.nebFraction.DecimalLength = 2;
            this.nebFraction.Location = new System.Drawing.Point(72, 144);
            this.nebFraction.Name = "nebFraction";
            this.nebFraction.ReadOnly = true;
            this.nebFraction.Size = new System.Drawing.Size(120, 21);
            this.nebFraction.TabIndex = 22;
            this.nebFraction.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labCurFraction
            // 
            this.labCurFraction.AutoSize = true;
            this.labCurFraction.Location = new System.Drawing.Point(204, 148);
            this.labCurFraction.Name = "labCurFraction";
            this.labCurFraction.Size = new System.Drawing.Size(53, 12);
            this.labCurFraction.TabIndex = 23;
            this.labCurFraction.Text = "本次积分";
            // 
            // nebCurFraction
            // 
            this.nebCurFraction.DecimalLength = 2;
            this.nebCurFraction.Enabled = false;
            this.nebCurFraction.Location = new System.Drawing.Point(264, 144);
            this.nebCurFraction.Name = "nebCurFraction";
            this.nebCurFraction.Size = new System.Drawing.Size(120, 21);
            this.nebCurFraction.TabIndex = 24;
            this.nebCurFraction.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCurFraction.TextChanged += new System.EventHandler(this.nebCurFraction_TextChanged);
            // 
            // labAllFraction
            // 
            this.labAllFraction.AutoSize = true;
            this.labAllFraction.Location = new System.Drawing.Point(396, 148);
            this.labAllFraction.Name = "labAllFraction";
            this.labAllFraction.Size = new System.Drawing.Size(53, 12);
            this.labAllFraction.TabIndex = 25;
            this.labAllFraction.Text = "累计积分";
            // 
            // nebAllFraction
            // 
            this.nebAllFraction.DecimalLength = 2;
            this.nebAllFraction.Location = new System.Drawing.Point(456, 144);
            this.nebAllFraction.Name = "nebAllFraction";
            this.nebAllFraction.ReadOnly = true;
            this.nebAllFraction.Size = new System.Drawing.Size(120, 21);
            this.nebAllFraction.TabIndex = 26;
            this.nebAllFraction.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmsSellMdc
            // 
            this.cmsSellMdc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Delete,
            this.tsmSplit,
            this.mnu_DekayPay,
            this.mnu_Find,
            this.mnu_Discount,
            this.mnu_ScrapsMdc,
            this.mnu_RegisterPrescribe,
            this.mnu_Calc});
            this.cmsSellMdc.Name = "cmsSellMdc";
            this.cmsSellMdc.Size = new System.Drawing.Size(125, 164);
            // 
            // mnu_Delete
            // 
            this.mnu_Delete.Name = "mnu_Delete";
            this.mnu_Delete.Size = new System.Drawing.Size(124, 22);
            this.mnu_Delete.Text = "删除";
            this.mnu_Delete.Click += new System.EventHandler(this.mnu_Delete_Click);
            // 
            // tsmSplit
            // 
            this.tsmSplit.Name = "tsmSplit";
            this.tsmSplit.Size = new System.Drawing.Size(121, 6);
            // 
            // mnu_DekayPay
            // 
            this.mnu_DekayPay.Name = "mnu_DekayPay";
            this.mnu_DekayPay.Size = new System.Drawing.Size(124, 22);
            this.mnu_DekayPay.Text = "挂单";
            this.mnu_DekayPay.Click += new System.EventHandler(this.mnuDekayPay_Click);
            // 
            // mnu_Find
            // 
            this.mnu_Find.Name = "mnu_Find";
            this.mnu_Find.Size = new System.Drawing.Size(124, 22);
            this.mnu_Find.Text = "查询";
            this.mnu_Find.Click += new System.EventHandler(this.mnu_Find_Click);
            // 
            // mnu_Discount
            // 
            this.mnu_Discount.Name = "mnu_Discount";
            this.mnu_Discount.Size = new System.Drawing.Size(124, 22);
            this.mnu_Discount.Text = "打折";
            this.mnu_Discount.Click += new System.EventHandler(this.mnu_Discount_Click);
            // 
            // mnu_ScrapsMdc
            // 
            this.mnu_ScrapsMdc.Name = "mnu_ScrapsMdc";
            this.mnu_ScrapsMdc.Size = new System.Drawing.Size(124, 22);
            this.mnu_ScrapsMdc.Text = "报损";
            this.mnu_ScrapsMdc.Click += new System.EventHandler(this.mnuScrapsMdc_Click);
            // 
            // mnu_RegisterPrescribe
            // 
            this.mnu_RegisterPrescribe.Name = "mnu_RegisterPrescribe";
            this.mnu_RegisterPrescribe.Size = new System.Drawing.Size(124, 22);
            this.mnu_RegisterPrescribe.Text = "处方登记";
            this.mnu_RegisterPrescribe.Click += new System.EventHandler(this.mnuRegisterPrescribe_Click);
            // 
            // mnu_Calc
            // 
            this.mnu_Calc.Name = "mnu_Calc";
            this.mnu_Calc.Size = new System.Drawing.Size(124, 22);
            this.mnu_Calc.Text = "计算器";
            this.mnu_Calc.Click += new System.EventHandler(this.mnu_Calc_Click);
            // 
            // ssSellMdc
            // 
            this.ssSellMdc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslSoundState,
            this.tsslMsg});
            this.ssSellMdc.Location = new System.Drawing.Point(0, 678);
            this.ssSellMdc.Name = "ssSellMdc";
            this.ssSellMdc.Size = new System.Drawing.Size(1016, 22);
            this.ssSellMdc.TabIndex = 4;
            // 
            // tsslSoundState
            // 
            this.tsslSoundState.Name = "tsslSoundState";
            this.tsslSoundState.Size = new System.Drawing.Size(53, 17);
            this.tsslSoundState.Text = "提示音";
            this.tsslSoundState.ToolTipText = "单击开关销售提示音";
            this.tsslSoundState.Click += new System.EventHandler(this.tsslSoundState_Click);
            // 
            // tsslMsg
            // 
            this.tsslMsg.ForeColor = System.Drawing.Color.Red;
            this.tsslMsg.Name = "tsslMsg";
            this.tsslMsg.Size = new System.Drawing.Size(0, 17);
            this.tsslMsg.Visible = false;
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // helpGBMMS
            // 
            this.helpGBMMS.HelpNamespace = "GBMMS.chm";
            // 
            // tmrSell
            // 
            this.tmrSell.Tick += new System.EventHandler(this.tmrSell_Tick);
            // 
            // SellMedicine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1016, 700);
            this.Controls.Add(this.tabSellMdc);
            this.Controls.Add(this.gpbFindMember);
            this.Controls.Add(this.gpbMember);
            this.Controls.Add(this.ssSellMdc);
            this.Controls.Add(this.msSellMdc);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.msSellMdc;
            this.Name = "SellMedicine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "前台销售";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SellMedicine_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SellMedicine_FormClosed);
            this.Load += new System.EventHandler(this.SellMedicine_Load);
            this.Shown += new System.EventHandler(this.SellMedicine_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellChsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.msSellMdc.ResumeLayout(false);
            this.msSellMdc.PerformLayout();
            this.tabSellMdc.ResumeLayout(false);
            this.tabMdcPage.ResumeLayout(false);
            this.plnMdc.ResumeLayout(false);
            this.plnMdc.PerformLayout();
            this.tabMdcChsPage.ResumeLayout(false);
            this.plnMdcChs.ResumeLayout(false);
            this.plnMdcChs.PerformLayout();
            this.gpbFindMember.ResumeLayout(false);
            this.gpbFindMember.PerformLayout();
            this.gpbMember.ResumeLayout(false);
            this.gpbMember.PerformLayout();
            this.cmsSellMdc.ResumeLayout(false);
            this.ssSellMdc.ResumeLayout(false);
            this.ssSellMdc.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip msSellMdc;
        private System.Windows.Forms.ToolStripMenuItem mnuSell;
        private System.Windows.Forms.ToolStripMenuItem mnuMember;
        private System.Windows.Forms.ToolStripMenuItem mnuSystem;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuPay;
        private System.Windows.Forms.ToolStripMenuItem mnuMemberPay;
        private System.Windows.Forms.ToolStripMenuItem mnuSellCancel;
        private System.Windows.Forms.ToolStripSeparator tsmSellSplit1;
        private System.Windows.Forms.ToolStripMenuItem mnuDiscount;
        private System.Windows.Forms.ToolStripMenuItem mnuEditFraction;
        private System.Windows.Forms.ToolStripMenuItem mnuPrescribe;
        private System.Windows.Forms.ToolStripMenuItem mnuRegisterPrescribe;
        private System.Windows.Forms.ToolStripSeparator tsmSellSplit2;
        private System.Windows.Forms.ToolStripMenuItem mnuFind;
        private System.Windows.Forms.ToolStripMenuItem mnuScrapsMdc;
        private System.Windows.Forms.ToolStripMenuItem mnuReturnMdc;
        private System.Windows.Forms.ToolStripMenuItem mnuMemberLogin;
        private System.Windows.Forms.ToolStripMenuItem mnuMemberFill;
        private System.Windows.Forms.ToolStripMenuItem mnuMemberLost;
        private System.Windows.Forms.ToolStripMenuItem mnuMemberEffective;
        private System.Windows.Forms.ToolStripMenuItem mnuMemberLogout;
        private System.Windows.Forms.ToolStripSeparator tsmMemberSplit;
        private System.Windows.Forms.ToolStripMenuItem mnuMemberReturnMoney;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenCashBoxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem posDispositionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator tsmSystemSplit;
        private System.Windows.Forms.ToolStripMenuItem mnuPassword;
        private System.Windows.Forms.ToolStripMenuItem tmnuUserLogout;
        private System.Windows.Forms.TabControl tabSellMdc;
        private System.Windows.Forms.TabPage tabMdcPage;
        private System.Windows.Forms.Panel plnMdc;
        private System.Windows.Forms.ComboBox cboChsCode;
        private System.Windows.Forms.TextBox txtBarCode;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebSellCount;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebPrice;
        private System.Windows.Forms.ComboBox cboPayWay;
        private System.Windows.Forms.ComboBox cboSeller;
        private System.Windows.Forms.DataGridView dgvSellList;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebCount;
        private System.Windows.Forms.TextBox txtStandards;
        private System.Windows.Forms.TextBox txtProductionFactory;
        private System.Windows.Forms.TextBox txtLicenseTitle;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebAllSum;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebCost;
        private System.Windows.Forms.Label labBarCode;
        private System.Windows.Forms.Label labChsCode;
        private System.Windows.Forms.Label labSellCount;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label labCount;
        private System.Windows.Forms.Label labPrice;
        private System.Windows.Forms.Label labStandards;
        private System.Windows.Forms.Label labProductionFactory;
        private System.Windows.Forms.Label labLicenseTitle;
        private System.Windows.Forms.Label labConsumptionID;
        private System.Windows.Forms.Label lblConsumptionID;
        private System.Windows.Forms.Label labPayWay;
        private System.Windows.Forms.Label labSeller;
        private System.Windows.Forms.Label labAllSum;
        private System.Windows.Forms.TabPage tabMdcChsPage;
        private System.Windows.Forms.Panel plnMdcChs;
        private System.Windows.Forms.ComboBox txtChsCode;
        private System.Windows.Forms.TextBox txtChsID;
        private System.Windows.Forms.TextBox txtSellCount;
        private System.Windows.Forms.NumericUpDown nudAmount;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebChsOutPrice;
        private System.Windows.Forms.ComboBox cboChsPayWay;
        private System.Windows.Forms.CheckBox chkIsPrescribe;
        private System.Windows.Forms.DataGridView dgvSellChsList;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.TextBox txtChsStandards;
        private System.Windows.Forms.TextBox txtProductionArea;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebChsAllSum;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebChsCost;
        private System.Windows.Forms.Label labChsID;
        private System.Windows.Forms.Label labChsCodeChs;
        private System.Windows.Forms.Label labChsSellCount;
        private System.Windows.Forms.Label lblChsUnit;
        private System.Windows.Forms.Label labAmount;
        private System.Windows.Forms.Label labChsCount;
        private System.Windows.Forms.Label labChsOutPrice;
        private System.Windows.Forms.Label labChsStandards;
        private System.Windows.Forms.Label labProductionArea;
        private System.Windows.Forms.Label labChsConsumptionID;
        private System.Windows.Forms.Label lblChsConsumptionID;
        private System.Windows.Forms.Label labChsPayWay;
        private System.Windows.Forms.Label labChsAllSum;
        private System.Windows.Forms.GroupBox gpbFindMember;
        private System.Windows.Forms.RadioButton rdbID;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.RadioButton rdbIdentityCard;
        private System.Windows.Forms.TextBox txtIdentityCard;
        private System.Windows.Forms.RadioButton rdoPhone;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.GroupBox gpbMember;
        private System.Windows.Forms.Label labUserID;
        private System.Windows.Forms.TextBox txtUserID;
        private System.Windows.Forms.Label labCardState;
        private System.Windows.Forms.TextBox txtCardState;
        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label labSex;
        private System.Windows.Forms.RadioButton rdbMan;
        private System.Windows.Forms.RadioButton rdbWoman;
        private System.Windows.Forms.Label labIdentity;
        private System.Windows.Forms.TextBox txtIdentity;
        private System.Windows.Forms.Label labBirthday;
        private CalmeVik.GBMMS.Windows.CommonCtrl.DateTextBox dtpBirthday;
        private System.Windows.Forms.Label labDiscount;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebDiscount;
        private System.Windows.Forms.Label labCash;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebCash;
        private System.Windows.Forms.Label labCurPay;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebCurPay;
        private System.Windows.Forms.Label labAllCash;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebAllCash;
        private System.Windows.Forms.Label labFraction;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebFraction;
        private System.Windows.Forms.Label labCurFraction;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebCurFraction;
        private System.Windows.Forms.Label labAllFraction;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebAllFraction;
        private System.Windows.Forms.ContextMenuStrip cmsSellMdc;
        private System.Windows.Forms.ToolStripMenuItem mnu_Delete;
        private System.Windows.Forms.ToolStripSeparator tsmSplit;
        private System.Windows.Forms.ToolStripMenuItem mnu_DekayPay;
        private System.Windows.Forms.ToolStripMenuItem mnu_Find;
        private System.Windows.Forms.ToolStripMenuItem mnu_Discount;
        private System.Windows.Forms.ToolStripMenuItem mnu_ScrapsMdc;
        private System.Windows.Forms.ToolStripMenuItem mnu_RegisterPrescribe;
        private System.Windows.Forms.ToolStripMenuItem mnu_Calc;
        private System.Windows.Forms.StatusStrip ssSellMdc;
        private System.Windows.Forms.ToolStripStatusLabel tsslSoundState;
        private System.Windows.Forms.ToolStripStatusLabel tsslMsg;
        private System.Windows.Forms.ErrorProvider error;
        private System.Windows.Forms.HelpProvider helpGBMMS;
        private System.Windows.Forms.Timer tmrSell;
    }
}
