/*
 * A code/name pair for list controls; ToString returns Name, so a ComboBox shows the name while
 * Code stays available on the selected item.
 */
namespace CalmeVik.GBMMS.Facade
{
    /// <summary>
    /// 下拉框的代码/名称项，显示名称
    /// </summary>
    public class Bind
    {
        public Bind(string code, string name)
        {
            Code = code;
            Name = name;
        }

        /// <summary>
        /// 代码（条形码、中药ID、付款方式代码或导购员编号）
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
