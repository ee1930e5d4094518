/*
 * Exposes defect-disposal commands to callers by passing every call to one OrderDefectCommandDao
 * created with the instance and returning what it gives back. Besides create, fetch by ID and
 * search, two lookups return a single string for a command ID instead of the whole record.
 */
using RalleRo.Core.Dao.Imp;
using RalleRo.Core.Search;

namespace RalleRo.Core.Bussiness
{
    /// <summary>
    /// Represents a "OrderDefectCommand" object.
    /// </summary>
    public class OrderDefectCommand
    {
        OrderDefectCommandDao iorderDefectCommanddao = new OrderDefectCommandDao();//订单产品瑕疵品处置方式对象

        public int CreateOrdersDefectCommand(OrderDefectCommandInfo info)
        {
            return iorderDefectCommanddao.CreateOrdersDefectCommand(info);
        }
        
        public OrderDefectCommandInfo GetOrdersDefectCommand(int DefectCommandID)
        {
            return iorderDefectCommanddao.GetOrdersDefectCommand(DefectCommandID);
        }
		public System.Collections.Generic.IList<OrderDefectCommandInfo> SearchDefectCommand(SearchOrderDefectCommand search)
        {
            return iorderDefectCommanddao.SearchDefectCommand(search);
        }

		/// <summary>
		/// 根据缺陷品ID获取缺陷品处置方法描述
		/// </summary>
        public string GetOrderDefectCommandDescription(int defectCommandID)
        {
            return iorderDefectCommanddao.GetOrderDefectCommandDescription(defectCommandID);
        }

        /// <summary>
        /// Takes the same command ID as GetOrderDefectCommandDescription but asks the DAO for the
        /// title text.
        /// </summary>
        public string GetOrderDefectCommandTitle(int defectCommandID) 
        {
            return iorderDefectCommanddao.GetOrderDefectCommandTitle(defectCommandID);
        }
    }
}
