using System;

namespace RalleRo.Core
{
    /// <summary>
    /// 订单产品卷信息
    /// </summary>
    public class OrderProductRollingInfo
    {
        /// <summary>
        /// 点检卷号  合卷点检号 B+5位数字或C+5位数字 或 C+3位年份+5位数
        /// </summary>
        public string RollingDefectNo { get; set; }

        /// <summary>
        /// 点检卷号（同 RollingDefectNo）
        /// </summary>
        public string RollingDefectNO { get { return RollingDefectNo; } set { RollingDefectNo = value; } }

        /// <summary>
        /// 订单产品列表ID
        /// </summary>
        public int OrderProductID { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderNumber { get; set; }

        /// <summary>
        /// 产品编号
        /// </summary>
        public string ProductNumber { get; set; }

        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 批次号
        /// </summary>
        public string BatchNo { get; set; }

        /// <summary>
        /// 卷号
        /// </summary>
        public string RollNo { get; set; }

        /// <summary>
        /// 颜色
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// 原卷长度（米）RP表注塑长度
        /// </summary>
        public string OriginalLength { get; set; }

        /// <summary>
        /// 原卷重量（克）RP表注塑重量
        /// </summary>
        public string OriginalWeight { get; set; }

        /// <summary>
        /// 实卷重量（克）实际核算重量
        /// </summary>
        public string ExactWeight { get; set; }

        /// <summary>
        /// 实卷长度（米）实际核算长度
        /// </summary>
        public string ExactLength { get; set; }

        /// <summary>
        /// 卷宽度（米）
        /// </summary>
        public string Width { get; set; }

        /// <summary>
        /// 接头位置（米）
        /// </summary>
        public string PositionOfJoint { get; set; }

        /// <summary>
        ///总扣分 （有使用）
        /// </summary>
        public string TotalAssignedPoints { get; set; }

        /// <summary>
        /// 成品等级
        /// </summary>
        public string FinishProductsGrade { get; set; }

        /// <summary>
        /// 平均每卷重
        /// </summary>
        public string AverageWeightEachRoll { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 插入时间
        /// </summary>
        public DateTime InsertTime { get; set; }

        /// <summary>
        /// 如果值发生见改变 则自动会修改此字段
        /// </summary>
        public DateTime LastChanged { get; set; }

        /// <summary>
        /// 卷UID （4位账号+8位数字）
        /// </summary>
        public string AccountID { get; set; }

        /// <summary>
        /// 成品长度单位
        /// </summary>
        public string LengthUnit { get; set; }

        /// <summary>
        /// 成品重量单位
        /// </summary>
        public string WeightUnit { get; set; }

        /// <summary>
        ///成品宽度单位
        /// </summary>
        public string WidthUnit { get; set; }

        /// <summary>
        /// 点检重量（克）
        /// </summary>
        public double Roll_weight { get; set; }

        /// <summary>
        /// 备用
        /// </summary>
        public string Batch_Diff { get; set; }
        /// <summary>
        /// 手感
        /// </summary>
        public string Touch { get; set; }

        /// <summary>
        /// 单据日期
        /// </summary>
        public DateTime OrderDate { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 订单核对
        /// </summary>
        public bool OrderCheck { get; set; }

        /// <summary>
        /// 长度单位名称
        /// </summary>
        public string LengthUnitName { get; set; }
        /// <summary>
        /// 宽度单位名称
        /// </summary>
        public string WidthUnitName { get; set; }

        /// <summary>
        /// 是否同步
        /// </summary>
        public int Synced { get; set; }

        /// <summary>
        /// 调整前的实际长度（调整长度是为了和称重统一）
        /// </summary>
        public string OldExactLength { get; set; }
        
        /// <summary>
        /// 操作人员
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 净重G
        /// </summary>
        public string NetWeight { get; set; }
        /// <summary>
        /// 毛重G
        /// </summary>
        public string GrossWeight { get; set; }
        
        /// <summary>
        /// 纸筒
        /// </summary>
        public string PaperTube { get; set; }
        
        /// <summary>
        /// 规格
        /// </summary>
        public string Specifications { get; set; }

        /// <summary>
        /// 机台号
        /// </summary>
        public string MachineNo { get; set; }
        /// <summary>
        /// 生产车间
        /// </summary>
        public string WorkShop { get; set; }

        /// <summary>
        /// 生产车间（同 WorkShop）
        /// </summary>
        public string Workshop { get { return WorkShop; } set { WorkShop = value; } }

        /// <summary>
        /// 是否精分 对应数据存储IsSh
        /// </summary>
        public string IsSh { get; set; }

        /// <summary>
        /// 扎卷系统中剪切时断点位置
        /// </summary>
        public string NetLength { get; set; }
        /// <summary>
        /// 扎卷系统中剪切时断点位置
        /// </summary>
        public string LossLength { get; set; }

        /// <summary>
        /// 工序类型 1、2、3
        /// </summary>
        public int CheckType { get; set; }

        /// <summary>
        /// 送米数
        /// </summary>
        public string GiveMeter { get; set; }

        /// <summary>
        /// 每匹瑕疵密度
        /// </summary>
        public string DefectPrecent { get; set; }

        /// <summary>
        /// 来货重量单位
        /// </summary>
        public string InWeightUnit { get; set; }

        /// <summary>
        /// 购买长度
        /// </summary>
        public decimal BuyMLength { get; set; }
    }
}
