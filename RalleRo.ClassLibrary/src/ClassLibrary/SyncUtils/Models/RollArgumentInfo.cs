using System.ComponentModel;

namespace RalleRo.ClassLibrary.SyncUtils.Models
{
    /// <summary>
    /// 卷布参数信息
    /// </summary>
    public class RollArgumentInfo
    {
        /// <summary>
        /// Every field is a string, lengths and weights included, so GetStandardFormats gives them
        /// the text format rather than a number format. Each Description holds the column label,
        /// with the Chinese name first and the English name in brackets. Renaming a property leaves
        /// its Description untouched, and changing a Description changes only the label text.
        /// </summary>
        public RollArgumentInfo() { 
        }

        #region 参数信息
        /// <summary>
        /// 订单编号（P.O）
        /// </summary>
        [Description("订单编号（P.O）")]
        public string OrderNumber { get; set; }

        /// <summary>
        /// 品名（Article）
        /// </summary>
        [Description("品名（Article）")]
        public string ProductName { get; set; }

        /// <summary>
        /// 长度（Length）
        /// </summary>
        [Description("长度（Length）")]
        public string ExactLength { set; get; }

        /// <summary>
        /// 机号（Machine No.）
        /// </summary>
        [Description("机号（Machine No.）")]
        public string MachineNo { set; get; }

        /// <summary>
        /// 缸号（Lot No.）
        /// </summary>
        [Description("缸号（Lot No.）")]
        public string BatchNo_RollNo { set; get; }

        /// <summary>
        /// 颜色（Color）
        /// </summary>
        [Description("颜色（Color）")]
        public string Color { set; get; }

        /// <summary>
        /// 门幅（Width）
        /// </summary>
        [Description("门幅（Width）")]
        public string Width { set; get; }

        /// <summary>
        /// 原长（ORG Length）
        /// </summary>
        [Description("原长（ORG Length）")]
        public string OriginalLength { set; get; }

        /// <summary>
        /// 克重（Fabric Weight）
        /// </summary>
        [Description("克重（Fabric Weight）")]
        public string Roll_weight { set; get; }

        /// <summary>
        /// 净重（Net Weight）
        /// </summary>
        [Description("净重（Net Weight）")]
        public string NetWeight { set; get; }

        /// <summary>
        /// 毛重（Gross Weight）
        /// </summary>
        [Description("毛重（Gross Weight）")]
        public string GrossWeight { set; get; }

        /// <summary>
        /// 手感（Feel）
        /// </summary>
        [Description("手感（Feel）")]
        public string Touch { set; get; }

        /// <summary>
        /// 缸差等级（Chromatism）
        /// </summary>
        [Description("缸差等级（Chromatism）")]
        public string Batch_Diff { set; get; }

        /// <summary>
        /// 纬斜（Skewing）
        /// </summary>
        [Description("纬斜（Skewing）")]
        public string Filling { set; get; }

        /// <summary>
        /// 纬弧（Bowing）
        /// </summary>
        [Description("纬弧（Bowing）")]
        public string BowedWeft { set; get; }

        #endregion
 
    }
}
