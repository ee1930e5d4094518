using System;

namespace RalleRo.Core
{
    /// <summary>
    /// 缺陷品处置限制流程选项（按键）
    /// </summary>
    public class OrderDefectLimitItemInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 所属限制流程ID
        /// </summary>
        public int OrderDefectLimitID { get; set; }

        /// <summary>
        /// 按键描述
        /// </summary>
        public string KeyDescription { get; set; }

        /// <summary>
        /// 按键编码
        /// </summary>
        public string KeyCode { get; set; }

        /// <summary>
        /// 按键值
        /// </summary>
        public int KeyValue { get; set; }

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
