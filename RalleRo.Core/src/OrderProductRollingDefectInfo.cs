using System;

namespace RalleRo.Core
{
    /// <summary>
    /// 卷瑕疵信息
    /// </summary>
    public class OrderProductRollingDefectInfo
    {
        /// <summary>
        /// 瑕疵明细ID
        /// </summary>
        public int RollingDefectDetailID { get; set; }

        /// <summary>
        /// 点检卷号
        /// </summary>
        public string RollingDefectNO { get; set; }

        /// <summary>
        /// 卷内序号
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 订单ID
        /// </summary>
        public long OrderId { get; set; }

        /// <summary>
        /// 订单产品ID
        /// </summary>
        public int OrderProductId { get; set; }

        /// <summary>
        /// 瑕疵
        /// </summary>
        public string Defects { get; set; }

        /// <summary>
        /// 瑕疵名称（同 Defects）
        /// </summary>
        public string DefectName { get { return Defects; } set { Defects = value; } }

        /// <summary>
        /// 扣分
        /// </summary>
        public string Points { get; set; }

        /// <summary>
        /// 位置
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// 位置单位
        /// </summary>
        public string PositionUnit { get; set; }

        /// <summary>
        /// 瑕疵长度
        /// </summary>
        public string DefectLength { get; set; }

        /// <summary>
        /// 瑕疵长度单位
        /// </summary>
        public string DefectLengthUnit { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID { get; set; }

        /// <summary>
        /// 操作人员
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 卷UID
        /// </summary>
        public string AccountID { get; set; }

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
