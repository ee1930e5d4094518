using RalleRo.Core.Dao.Imp;

namespace RalleRo.Core.Bussiness
{
    /// <summary>
    /// Represents a "OrderProductRolling" object: the roll service of the inspection screen.
    /// Everything else on rolls is on the public OrderProductRollingDao.
    /// </summary>
    public class OrderProductRolling
    {
        OrderProductRollingDao iorderproductrollingdao = new OrderProductRollingDao();//订单产品卷对象

        /// <summary>
        /// Whether an active roll of this order product and batch already holds this roll number.
        /// </summary>
        public bool GetIsHaveRollNO(OrderProductRollingInfo info)
        {
            return iorderproductrollingdao.GetIsHaveRollNO(info);
        }

        public string GetOrderProductRollNoByBatchNo(string orderProductId, string orderNumber, string productNumber, string BatchNo, string referWho, string flag, string productName, string Color, bool IsSupplements)
        {
            return iorderproductrollingdao.GetOrderProductRollNoByBatchNo(orderProductId, orderNumber, productNumber, BatchNo, referWho, flag, productName, Color, IsSupplements);
        }

        public void UpdateOrderProductRollingProductGrade(OrderProductRollingInfo info)
        {
            iorderproductrollingdao.UpdateOrderProductRollingProductGrade(info);
        }
    }
}
