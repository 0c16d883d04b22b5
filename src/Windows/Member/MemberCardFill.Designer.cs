namespace CalmeVik.GBMMS.Windows.Member
{
    partial class MemberCardFill
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MemberCardFill
            // 
            this.Name = "MemberCardFill";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
