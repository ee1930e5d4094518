/*
 * Gives callers the defect-disposal notices through one OrderDefectOrdersDao created with the
 * instance, handing each call to it and returning its result unchanged. Records are fetched by a
 * string defect code but deleted by an integer ID, so callers need both keys.
 */
using RalleRo.Core.Dao.Imp;
using RalleRo.Core.Search;

namespace RalleRo.Core.Bussiness
{
    /// <summary>
    /// Represents a "OrderDefectOrders" object.
    /// </summary>
    public class OrderDefectOrders
    {
        OrderDefectOrdersDao orderDefectOrdersDao = new OrderDefectOrdersDao();//订单产品缺陷品处置通知单对象

        public int CreateOrderDefectOrders(OrderDefectOrdersInfo info)
        {
            return orderDefectOrdersDao.CreateOrderDefectOrders(info);
        }

        /// <summary>
        /// Passes the whole record to the DAO, which decides which row is changed.
        /// </summary>
        public void UpdateOrderDefectOrders(OrderDefectOrdersInfo info)
        {
            orderDefectOrdersDao.UpdateOrderDefectOrders(info);
        }

        public void DeleteOrderDefectOrders(int ID)
        {
            orderDefectOrdersDao.DeleteOrderDefectOrders(ID);
        }

        /// <summary>
        /// Keyed by the defect code string rather than the numeric ID that DeleteOrderDefectOrders
        /// takes.
        /// </summary>
        public OrderDefectOrdersInfo GetOrderDefectOrders(string defectCode)
        {
            return orderDefectOrdersDao.GetOrderDefectOrders(defectCode);
        }

        public System.Collections.Generic.IList<OrderDefectOrdersInfo> SearchOrderDefectOrders(SearchOrderDefectOrders search)
        {
            return orderDefectOrdersDao.SearchOrderDefectOrders(search);
        }
           
        /// <summary>
        /// Unlike GetOrderDefectOrders, this returns a string for the code rather than the full
        /// notice record.
        /// </summary>
        public string GetOrderDefectOrdersByCode(string defectCode)
        {
            return orderDefectOrdersDao.GetOrderDefectOrdersByCode(defectCode);
        }
    }
}
