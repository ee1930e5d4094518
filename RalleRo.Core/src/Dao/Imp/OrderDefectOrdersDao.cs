/*
 * Reads and writes rows of the order_defect_orders table through the OleDbHelp base, mapping each
 * row to an OrderDefectOrdersInfo. Inserts set STATUS to 1 and deletes only set it to -1. Every
 * read filters on status=1, so a deleted row stays in the table but is no longer found. Each read
 * builds a reader with ExecuteReader and maps it with GetOrderDefectOrdersFromIDataReader, then
 * closes the reader and calls CloseConnection in a finally block, so the connection is closed even
 * when mapping throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using RalleRo.Core.Search;

namespace RalleRo.Core.Dao.Imp
{
    /// <summary>
    /// 订单凋色级别
    /// </summary>
    internal class OrderDefectOrdersDao : OleDbHelp
    {
        public int CreateOrderDefectOrders(OrderDefectOrdersInfo info)
        {
            // STATUS is fixed at 1 and both timestamps come from the database's now(), so the ID,
            // code, names and OPERATION_STATUS are the only values taken from info.
            string sql = @"insert into order_defect_orders (ID,DEFECT_CODE,DEFECT_NAME,DEFECT_EN_NAME,STATUS,INSERT_TIME,LAST_CHANGED,OPERATION_STATUS) 
                        values 
                        (@ID,@DEFECT_CODE,@DEFECT_NAME,@DEFECT_EN_NAME,1,now(),now(),@OPERATION_STATUS)";

            // OleDb binds these by position, not by name, so the array order must follow the
            // placeholders in the SQL text.
            OleDbParameter[] parameters ={ 
													  new OleDbParameter("@ID",info.ID),
 new OleDbParameter("@DEFECT_CODE",info.DefectCode),
 new OleDbParameter("@DEFECT_NAME",info.DefectName),
 new OleDbParameter("@DEFECT_EN_NAME",info.DefectEnName),
 new OleDbParameter("@OPERATION_STATUS",info.OperationStatus)
											};
            return ExecuteNonQuery(CommandType.Text, sql, parameters);
        }


        public void UpdateOrderDefectOrders(OrderDefectOrdersInfo info)
        {
            string sql = @"update order_defect_orders set DEFECT_CODE=@DEFECT_CODE,DEFECT_NAME=@DEFECT_NAME,DEFECT_EN_NAME=@DEFECT_EN_NAME,LAST_CHANGED=now(),OPERATION_STATUS=@OPERATION_STATUS 
                        where ID=@ID";
            // @ID comes last here because it is last in the SQL; moving it would bind values to
            // the wrong columns.
            OleDbParameter[] parameters = {
													  new OleDbParameter("@DEFECT_CODE",info.DefectCode),
 new OleDbParameter("@DEFECT_NAME",info.DefectName),
 new OleDbParameter("@DEFECT_EN_NAME",info.DefectEnName),
 new OleDbParameter("@OPERATION_STATUS",info.OperationStatus),
 new OleDbParameter("@ID",info.ID)
											};

            ExecuteNonQuery(CommandType.Text, sql, parameters);
        }

        public void DeleteOrderDefectOrders(int ID)
        {
            // The row is kept with status -1, which the status=1 filter in the read queries then
            // excludes.
            string sql = "update order_defect_orders set status=-1 where ID=@ID";
            OleDbParameter[] parameters = { 
                  new OleDbParameter("@ID",ID)
											};
            ExecuteNonQuery(CommandType.Text, sql, parameters);
        }

        public OrderDefectOrdersInfo GetOrderDefectOrders(string defectCode)
        {
            OrderDefectOrdersInfo model = null;
            // If several active rows share the code, only the first one the reader returns is
            // mapped; with none, null is returned.
            string sql = "select * from order_defect_orders where status=1 and DEFECT_CODE=@DEFECT_CODE";
            OleDbParameter[] parameters = { 
                  new OleDbParameter("@DEFECT_CODE",defectCode)
											};
            try
            {
                OleDbDataReader reader = ExecuteReader(CommandType.Text, sql, parameters);
                if (reader.Read())
                {
                    model = GetOrderDefectOrdersFromIDataReader(reader);
                }
                reader.Close();
            }
            finally
            {
                CloseConnection();
            }
            return model;
        }

        public string  GetOrderDefectOrdersByCode(string defectCode)
        {
            string sql = "select DEFECT_NAME from order_defect_orders where status=1 and DEFECT_CODE=@DEFECT_CODE";
            OleDbParameter[] parameters = { 
                  new OleDbParameter("@DEFECT_CODE",defectCode)
											};
            // Returns just the name column of an active row for the code, as the string
            // ExecuteScalar yields, without building a full model.
            return ExecuteScalar(CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// Numeric and date columns that are DBNull become 0 or DateTime.MinValue, and text columns
        /// become empty strings because DBNull.ToString() returns an empty string. Every column
        /// named here must be in the result set, including the alias, key-value and range columns
        /// that the insert and update never write, or the indexer throws.
        /// </summary>
        private OrderDefectOrdersInfo GetOrderDefectOrdersFromIDataReader(IDataReader dr)
        {
            OrderDefectOrdersInfo model = new OrderDefectOrdersInfo();
            model.ID = dr["ID"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ID"]);
            model.DefectCode = dr["DEFECT_CODE"].ToString();
            model.DefectName = dr["DEFECT_NAME"].ToString();
            model.DefectEnName = dr["DEFECT_EN_NAME"].ToString();
            model.Status = dr["STATUS"] == DBNull.Value ? 0 : Convert.ToInt32(dr["STATUS"]);
            model.InsertTime = dr["INSERT_TIME"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["INSERT_TIME"]);
            model.LastChanged = dr["LAST_CHANGED"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["LAST_CHANGED"]);
            model.OperationStatus = dr["OPERATION_STATUS"] == DBNull.Value ? 0 : Convert.ToInt32(dr["OPERATION_STATUS"]);
            model.DefectAlias = dr["DEFECT_ALIAS"].ToString();
            model.DefectKeyValue = dr["DEFECT_KEY_VALUE"] == DBNull.Value ? 0 : Convert.ToInt32(dr["DEFECT_KEY_VALUE"]);
            model.RangeType = dr["RANGE_TYPE"] == DBNull.Value ? 0 : Convert.ToInt32(dr["RANGE_TYPE"]);
            model.UsingRange = dr["USING_RANGE"] == DBNull.Value ? 0 : Convert.ToInt32(dr["USING_RANGE"]);
            model.DefaultRange = dr["DEFAULT_RANGE"] == DBNull.Value ? 0 : Convert.ToInt32(dr["DEFAULT_RANGE"]);
            return model;
        }
        public IList<OrderDefectOrdersInfo> SearchOrderDefectOrders(SearchOrderDefectOrders search)
        {
            // Returns every active row; an empty table gives an empty list rather than null.
            string sql = "select * from order_defect_orders where status=1";
            IList<OrderDefectOrdersInfo> modelList = new List<OrderDefectOrdersInfo>();
            try
            {
                OleDbDataReader reader = ExecuteReader(sql);
                while (reader.Read())
                {
                    OrderDefectOrdersInfo model = GetOrderDefectOrdersFromIDataReader(reader);
                    modelList.Add(model);
                }
                reader.Close();
                return modelList;
            }
            finally
            {
                CloseConnection();
            }
        }
    }
}
