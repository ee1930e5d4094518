using RalleRo.Core.Dao.Imp;
using RalleRo.Core.Search;

namespace RalleRo.Core.Bussiness
{
    /// <summary>
    /// Represents a "OrderDefectOrders" object.
    /// </summary>
    public class OrderDefectOrders
    {
        /// <summary>
        /// Disposal notices are fetched by defect code, but deleted by numeric ID.
        /// </summary>
        OrderDefectOrdersDao orderDefectOrdersDao = new OrderDefectOrdersDao();//订单产品缺陷品处置通知单对象

        public int CreateOrderFecetOrders(OrderDefectOrdersInfo info)
        {
            return orderDefectOrdersDao.CreateOrderFecetOrders(info);
        }

        public void UpdateOrderFecetOrders(OrderDefectOrdersInfo info)
        {
            orderDefectOrdersDao.UpdateOrderFecetOrders(info);
        }

        public void DeleteOrderFecetOrders(int ID)
        {
            orderDefectOrdersDao.DeleteOrderFecetOrders(ID);
        }

        /// <summary>
        /// Returns a single notice for a defect code, so callers expect at most one notice per
        /// code.
        /// </summary>
        public OrderDefectOrdersInfo GetOrderFecetOrders(string defectCode)
        {
            return orderDefectOrdersDao.GetOrderFecetOrders(defectCode);
        }

        public System.Collections.Generic.IList<OrderDefectOrdersInfo> SearchOrderDefectOrders(SearchOrderDefectOrders search)
        {
            return orderDefectOrdersDao.SearchOrderDefectOrders(search);
        }
           
        /// <summary>
        /// Unlike GetOrderFecetOrders, this returns a string for the code rather than the full
        /// notice record.
        /// </summary>
        public string GetOrderFecetOrdersByCode(string defectCode)
        {
            return orderDefectOrdersDao.GetOrderFecetOrdersByCode(defectCode);
        }
    }
}
