using System;

namespace RalleRo.Core
{
    /// <summary>
    /// 瑕疵项（热键对应的瑕疵）
    /// </summary>
    public class OrderDefectOrdersInfo
    {
        /// <summary>
        /// 瑕疵ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 瑕疵编码
        /// </summary>
        public string DefectCode { get; set; }

        /// <summary>
        /// 瑕疵名称
        /// </summary>
        public string DefectName { get; set; }

        /// <summary>
        /// 瑕疵英文名称
        /// </summary>
        public string DefectEnName { get; set; }

        /// <summary>
        /// 操作 1记录瑕疵 其他为界面命令
        /// </summary>
        public int OperationStatus { get; set; }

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

        /// <summary>
        /// 瑕疵别名
        /// </summary>
        public string DefectAlias { get; set; }

        /// <summary>
        /// 热键键值
        /// </summary>
        public int DefectKeyValue { get; set; }

        /// <summary>
        /// 范围类型 0键盘
        /// </summary>
        public int RangeType { get; set; }

        /// <summary>
        /// 使用范围 不大于DefaultRange为Shift键
        /// </summary>
        public int UsingRange { get; set; }

        /// <summary>
        /// 默认范围
        /// </summary>
        public int DefaultRange { get; set; }
    }
}
