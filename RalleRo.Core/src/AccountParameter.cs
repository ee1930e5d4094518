namespace RalleRo.Core
{
    /// <summary>
    /// 账套参数（公共配置项）
    /// </summary>
    public class AccountParameter
    {
        /// <summary>
        /// 账套ID
        /// </summary>
        public int AccountID { get; set; }

        /// <summary>
        /// 参数类型
        /// </summary>
        public string ParamType { get; set; }

        /// <summary>
        /// 参数名
        /// </summary>
        public string ParamKey { get; set; }

        /// <summary>
        /// 参数值
        /// </summary>
        public string ParamValue { get; set; }

        /// <summary>
        /// 参数说明
        /// </summary>
        public string ParamRemark { get; set; }

        /// <summary>
        /// 插入时间
        /// </summary>
        public string InsertTime { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public string LastChanged { get; set; }
    }
}
