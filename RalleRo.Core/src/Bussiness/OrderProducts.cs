using RalleRo.Core.Dao.Imp;

namespace RalleRo.Core.Bussiness
{
    /// <summary>
    /// Represents a "OrderProducts" object.
    /// </summary>
    public class OrderProducts
    {
        OrderProductsDao iorderproductsdao = new OrderProductsDao();//订单产品对象

        public int CreateOrderProducts(OrderProductsInfo info)
        {
            return iorderproductsdao.CreateOrderProducts(info);
        }

        public OrderProductsInfo GetOrderProducts(int OrderProductID)
        {
            return iorderproductsdao.GetOrderProducts(OrderProductID);
        }

        public OrderProductsInfo GetLatestPendingOrderProducts()
        {
            return iorderproductsdao.GetLatestPendingOrderProducts();
        }

        public void UpdateOrderProductsStatus(int OrderProductID, int Status)
        {
            iorderproductsdao.UpdateOrderProductsStatus(OrderProductID, Status);
        }
    }
}
