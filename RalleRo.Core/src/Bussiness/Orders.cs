using RalleRo.Core.Dao.Imp;
using RalleRo.Core.Search;

namespace RalleRo.Core.Bussiness
{
    /// <summary>
    /// Represents a "Orders" object.
    /// </summary>
    public class Orders
    {
        OrdersDao iordersdao = new OrdersDao();//订单对象

        public int CreateOrders(OrdersInfo info)
        {
            return iordersdao.CreateOrders(info);
        }

        public void UpdateOrders(OrdersInfo info)
        {
            iordersdao.UpdateOrders(info);
        }

        public void DeleteOrders(int OrderID)
        {
            iordersdao.DeleteOrders(OrderID);
        }

        public OrdersInfo GetOrders(int OrderID)
        {
            return iordersdao.GetOrders(OrderID);
        }

        public System.Collections.Generic.IList<OrdersInfo> SearchOrders(SearchOrders search)
        {
            return iordersdao.SearchOrders(search);
        }

        /// <summary>
        /// Removes every order and order product, before an import.
        /// </summary>
        public void ClearOrder()
        {
            iordersdao.ClearOrder();
        }
    }
}
