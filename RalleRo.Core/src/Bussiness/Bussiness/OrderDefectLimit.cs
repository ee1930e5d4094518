/*
 * Gives callers one object for the defect-disposal limit records. Each call goes straight to a
 * single OrderDefectLimitDao created with the instance, and its result comes back unchanged.
 * Nothing is checked or cached here, so null results, soft deletion and status filtering all come
 * from the DAO.
 */
using RalleRo.Core.Bussiness.Dao.Imp;
using RalleRo.Core.Bussiness.Search;

namespace RalleRo.Core.Bussiness.Bussiness
{
    /// <summary>
    /// Represents a "OrderDefectLimit" object.
    /// </summary>
    public class OrderDefectLimit
    {
        OrderDefectLimitDao iorderdefectlimitdao = new OrderDefectLimitDao();//缺陷品处置限制流程对象

        public int CreateOrderDefectLimit(OrderDefectLimitInfo info)
        {
            return iorderdefectlimitdao.CreateOrderDefectLimit(info);
        }

        public void UpdateOrderDefectLimit(OrderDefectLimitInfo info)
        {
            iorderdefectlimitdao.UpdateOrderDefectLimit(info);
        }

        /// <summary>
        /// This is a soft delete: the row stays in the table with status -1 and drops out of every
        /// Get and Search call here.
        /// </summary>
        public void DeleteOrderDefectLimit(int ID)
        {
            iorderdefectlimitdao.DeleteOrderDefectLimit(ID);
        }

        public OrderDefectLimitInfo GetOrderDefectLimit(int ID)
        {
            return iorderdefectlimitdao.GetOrderDefectLimit(ID);
        }

        public OrderDefectLimitInfo GetOrderDefectLimitByStatusValue(int StatusValue)
        {
            return iorderdefectlimitdao.GetOrderDefectLimitByStatusValue(StatusValue);
        }

        public System.Collections.Generic.IList<OrderDefectLimitInfo> SearchOrderDefectLimit(SearchOrderDefectLimit search)
        {
            return iorderdefectlimitdao.SearchOrderDefectLimit(search);
        }
    }
}
