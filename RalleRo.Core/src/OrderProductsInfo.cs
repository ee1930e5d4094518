using System;
using System.Collections.Generic;

namespace RalleRo.Core
{
    /// <summary>
    /// 订单产品信息
    /// </summary>
    public class OrderProductsInfo
    {
        /// <summary>
        /// 产品编号-由ERP系统生成的订单产品编号
        /// </summary>
        public int OrderProductID { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        public long OrderID { get; set; }

        /// <summary>
        /// 产品编号
        /// </summary>
        public string ProductNumber { get; set; }

        /// <summary>
        /// 产品名称 
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public double Count { get; set; }

        /// <summary>
        /// 点检价格
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// 单位RMB（点检给出的单位信息）
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// 状态  1202待处理、1204已完成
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
        /// 颜色
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// 总价
        /// </summary>
        public decimal TotalPrice { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        public double Weight { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public string Specifications { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public long UserID { get; set; }

        /// <summary>
        /// 加工
        /// </summary>
        public string Processing { get; set; }

        /// <summary>
        /// 损耗
        /// </summary>
        public string Loss { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// 宽度单位
        /// </summary>
        public string WidthUnit { get; set; }

        /// <summary>
        /// 内容物
        /// </summary>
        public string Contents { get; set; }

        /// <summary>
        /// 卷曲长度(单位:米)
        /// </summary>
        public string CurlyLength { get; set; }

        /// <summary>
        /// 货币单位
        /// </summary>
        public string CurrencyUnit { get; set; }

        /// <summary>
        /// 单据编号
        /// </summary>
        public string OrderNum { get; set; }

        /// <summary>
        /// 客户编号
        /// </summary>
        public string CustomerID { get; set; }

        /// <summary>
        /// 单据日期
        /// </summary>
        public DateTime OrderDate { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 批次号
        /// </summary>
        public string BatchNo { get; set; }

        /// <summary>
        /// 款号
        /// </summary>
        public string StyleNo { get; set; }

        /// <summary>
        /// 缸号
        /// </summary>
        public string LotNo { get; set; }

        /// <summary>
        /// 生产排产表
        /// </summary>
        public IList<OrderProductsScheduleInfo> OrderProductsScheduleList { get; set; }

    }
}
