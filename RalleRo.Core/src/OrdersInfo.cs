using System;

namespace RalleRo.Core
{
    /// <summary>
    /// 订单信息
    /// </summary>
    public class OrdersInfo
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public long OrderID { get; set; }

        /// <summary>
        /// 询价ID
        /// </summary>
        public long InquiryID { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderNumber { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        public long CustomerID { get; set; }

        /// <summary>
        /// 单据日期
        /// </summary>
        public DateTime OrderDate { get; set; }

        /// <summary>
        /// 合同日期
        /// </summary>
        public DateTime ContractDate { get; set; }

        /// <summary>
        /// 合同交货日期
        /// </summary>
        public DateTime ContractDeliveryDate { get; set; }

        /// <summary>
        /// 收货人
        /// </summary>
        public string Consignee { get; set; }

        /// <summary>
        /// 联系方式
        /// </summary>
        public string ContactInfo { get; set; }

        /// <summary>
        /// 收货地址
        /// </summary>
        public string DelivertAddress { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 账套ID
        /// </summary>
        public long AccountID { get; set; }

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
        /// 总价
        /// </summary>
        public decimal TotalPrice { get; set; }

        /// <summary>
        /// 总价状态
        /// </summary>
        public int TotalPriceStatus { get; set; }

        /// <summary>
        /// 已付
        /// </summary>
        public decimal PaID { get; set; }

        /// <summary>
        /// 负责人
        /// </summary>
        public string Principal { get; set; }

        /// <summary>
        /// 订单类型
        /// </summary>
        public int OrderType { get; set; }

        /// <summary>
        /// 合同号
        /// </summary>
        public string ContractNumber { get; set; }

        /// <summary>
        /// 是否需要跟单
        /// </summary>
        public bool NeedMerchandiser { get; set; }

        /// <summary>
        /// 订单状态 1可点检
        /// </summary>
        public int OrderStatus { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public long UserID { get; set; }

        /// <summary>
        /// 采购类型
        /// </summary>
        public int ProcurementType { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerNameNewStr { get; set; }

        /// <summary>
        /// 打印模板 空为二维纸打印
        /// </summary>
        public string PrintTemplate { get; set; }
    }
}
