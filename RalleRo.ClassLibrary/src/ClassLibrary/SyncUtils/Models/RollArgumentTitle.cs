namespace RalleRo.ClassLibrary.SyncUtils.Models
{
    /// <summary>
    /// 卷布参数名称
    /// </summary>
    public class RollArgumentTitle
    {
        /// <summary>
        /// Describes one parameter column. ArgumentName is the display name, and ArgumentColumnName
        /// is the short column label. No values are set by default; every property starts as null.
        /// </summary>
        public RollArgumentTitle() { 
        }

        /// <summary>
        /// 参数名称（订单编号）
        /// </summary>
        public string ArgumentName { get; set; }

        /// <summary>
        /// 参数列名称（英文）
        /// </summary>
        public string ArgumentValue { get; set; }

        /// <summary>
        /// 参数列名（P.O）
        /// </summary>
        public string ArgumentColumnName { get; set; }
    }
}
