namespace RalleRo.Core
{
    /// <summary>
    /// 订单产品生产排产表
    /// </summary>
    public class OrderProductsScheduleInfo
    {
    
    }
}
