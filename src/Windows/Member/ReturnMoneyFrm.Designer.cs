namespace CalmeVik.GBMMS.Windows.Member
{
    partial class ReturnMoneyFrm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ReturnMoneyFrm
            // 
            this.Name = "ReturnMoneyFrm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
