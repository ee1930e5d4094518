namespace RalleRo.Core.Search
{
    /// <summary>
    /// 卷瑕疵查询条件
    /// </summary>
    public class SearchOrderProductRollingDefect
    {
        /// <summary>
        /// 点检卷号
        /// </summary>
        public string RollingDefectNo { get; set; }
    }
}
