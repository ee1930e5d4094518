/*
 * Gives callers one object for the option rows under a defect-disposal limit. Every call goes to
 * one OrderDefectLimitItemDao made with the instance, and its result comes back unchanged. Items
 * link to their limit through OrderDefectLimitID, which GetOrderDefectLimitItemByLimitID uses to
 * list the options of a single limit.
 */
using RalleRo.Core.Bussiness.Dao.Imp;
using RalleRo.Core.Bussiness.Search;

namespace RalleRo.Core.Bussiness.Bussiness
{
    /// <summary>
    /// Represents a "OrderDefectLimitItem" object.
    /// </summary>
    public class OrderDefectLimitItem
    {
        OrderDefectLimitItemDao iorderdefectlimititemdao = new OrderDefectLimitItemDao();//缺陷品处置限制流程选项对象

        public int CreateOrderDefectLimitItem(OrderDefectLimitItemInfo info)
        {
            return iorderdefectlimititemdao.CreateOrderDefectLimitItem(info);
        }

        public void UpdateOrderDefectLimitItem(OrderDefectLimitItemInfo info)
        {
            iorderdefectlimititemdao.UpdateOrderDefectLimitItem(info);
        }

        /// <summary>
        /// Marks only this item deleted; removing the parent limit through OrderDefectLimit leaves
        /// its items active.
        /// </summary>
        public void DeleteOrderDefectLimitItem(int ID)
        {
            iorderdefectlimititemdao.DeleteOrderDefectLimitItem(ID);
        }

        public OrderDefectLimitItemInfo GetOrderDefectLimitItem(int ID)
        {
            return iorderdefectlimititemdao.GetOrderDefectLimitItem(ID);
        }

        /// <summary>
        /// Yields an empty list, not null, when the limit has no active items.
        /// </summary>
        public System.Collections.Generic.IList<OrderDefectLimitItemInfo> GetOrderDefectLimitItemByLimitID(int OrderDefectLimitID)
        {
            return iorderdefectlimititemdao.GetOrderDefectLimitItemByLimitID(OrderDefectLimitID);
        }

        public System.Collections.Generic.IList<OrderDefectLimitItemInfo> SearchOrderDefectLimitItem(SearchOrderDefectLimitItem search)
        {
            return iorderdefectlimititemdao.SearchOrderDefectLimitItem(search);
        }
    }
}
