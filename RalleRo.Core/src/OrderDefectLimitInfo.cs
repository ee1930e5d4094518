using System;

namespace RalleRo.Core
{
    /// <summary>
    /// 缺陷品处置限制流程（状态）
    /// </summary>
    public class OrderDefectLimitInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 状态描述
        /// </summary>
        public string StatusDescription { get; set; }

        /// <summary>
        /// 状态值
        /// </summary>
        public int StatusValue { get; set; }

        /// <summary>
        /// 动作值
        /// </summary>
        public int ActionValue { get; set; }

        /// <summary>
        /// 状态 1有效 -1删除
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 插入时间
        /// </summary>
        public DateTime InsertTime { get; set; }

        /// <summary>
        /// 如果值发生改变 则自动会修改此字段
        /// </summary>
        public DateTime LastChanged { get; set; }
    }
}
