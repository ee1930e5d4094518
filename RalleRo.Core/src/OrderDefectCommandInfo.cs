using System;

namespace RalleRo.Core
{
    /// <summary>
    /// 瑕疵有缺陷表 
    /// </summary>
    public class OrderDefectCommandInfo
    {
        /// <summary>
        /// 瑕疵有缺陷ID
        /// </summary>
        public int DefectCommandID { get; set; }

        /// <summary>
        /// 瑕疵有缺陷名称
        /// </summary>
        public string DefectCommandName { get; set; }

        /// <summary>
        /// 瑕疵有缺陷标题
        /// </summary>
        public string DefectCommandTitle { get; set; }

        /// <summary>
        /// 瑕疵有缺陷描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 状态 0删除 1有效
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
