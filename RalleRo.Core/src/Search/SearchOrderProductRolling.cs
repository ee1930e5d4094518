namespace RalleRo.Core.Search
{
    /// <summary>
    /// 卷查询条件
    /// </summary>
    public class SearchOrderProductRolling
    {
        /// <summary>
        /// 批次号
        /// </summary>
        public string BatchNo { get; set; }

        /// <summary>
        /// 卷号（查找其前一卷）
        /// </summary>
        public string RollNo { get; set; }

        /// <summary>
        /// 订单产品ID（文本）
        /// </summary>
        public string ProductNumber { get; set; }

        /// <summary>
        /// 是否只查最近修改的卷
        /// </summary>
        public bool IsLately { get; set; }

        /// <summary>
        /// 修改时间起
        /// </summary>
        public string BeginDate { get; set; }

        /// <summary>
        /// 同步状态 1已同步 0未同步 -1全部
        /// </summary>
        public int Synced { get; set; } = -1;

        /// <summary>
        /// 订单产品ID
        /// </summary>
        public int OrderProductID { get; set; }
    }
}
