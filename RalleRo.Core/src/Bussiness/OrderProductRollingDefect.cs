/*
 * Gives callers the defect entries recorded on rolled products, passing each call to one
 * OrderProductRollingDefectDao created with the instance. Entries can be read one at a time by an
 * integer detail ID or as a list by defect number. GetOrderProductRollingDefectSimplify reuses the
 * defect-number lookup rather than calling the DAO itself.
 */
using RalleRo.Core.Dao.Imp;
using RalleRo.Core.Search;

namespace RalleRo.Core.Bussiness
{
    /// <summary>
    /// Represents a "OrderProductRollingDefect" object.
    /// </summary>
    public class OrderProductRollingDefect
    {
        OrderProductRollingDefectDao iorderproductrollingdefectdao = new OrderProductRollingDefectDao();//整理品瑕疵工件对象

        public int CreateOrderProductRollingDefect(OrderProductRollingDefectInfo info)
        {
            return iorderproductrollingdefectdao.CreateOrderProductRollingDefect(info);
        }

        public void UpdateOrderProductRollingDefect(OrderProductRollingDefectInfo info)
        {
            iorderproductrollingdefectdao.UpdateOrderProductRollingDefect(info);
        }

        /// <summary>
        /// The detail ID is a string here but an int in GetOrderProductRollingDefect, so callers
        /// holding an int must convert it before deleting.
        /// </summary>
        public void DeleteOrderProductRollingDefect(string RollingDefectDetailID)
        {
            iorderproductrollingdefectdao.DeleteOrderProductRollingDefect(RollingDefectDetailID);
        }

        public OrderProductRollingDefectInfo GetOrderProductRollingDefect(int RollingDefectDetailID)
        {
            return iorderproductrollingdefectdao.GetOrderProductRollingDefect(RollingDefectDetailID);
        }
        public System.Collections.Generic.IList<OrderProductRollingDefectInfo> SearchOrderProductRollingDefect(SearchOrderProductRollingDefect search)
        {
            return iorderproductrollingdefectdao.SearchOrderProductRollingDefect(search);
        }
        /// <summary>
        /// 根据缺陷的ROLLING_DEFECT_CODE获得整理品的瑕疵信息
        /// </summary>
        /// <param name="defectNo"></param>
        /// <returns></returns>
        public System.Collections.Generic.IList<OrderProductRollingDefectInfo> GetOrderProductRollingDefectByDefectNo(string defectNo)
        {
            return iorderproductrollingdefectdao.GetOrderProductRollingDefectByDefectNo(defectNo);
        }

        /// <summary>
        /// 标签用的瑕疵列表（位置、瑕疵、扣分）
        /// </summary>
        public System.Collections.Generic.IList<OrderProductRollingDefectInfo> GetOrderProductRollingDefectSimplify(string defectNo)
        {
            // Returns the full records from the defect-number lookup unchanged. No fields are
            // dropped here, so any narrowing to the label columns has to happen where the list is
            // used.
            return GetOrderProductRollingDefectByDefectNo(defectNo);
        }
    }
}
