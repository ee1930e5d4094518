/*
 * Reads and writes order_defect_limit_item through helpers inherited from OleDbHelp, with the same
 * soft-delete rule as the limit table: inserts set STATUS to 1, deletes set it to -1, and reads
 * return only status=1 rows. Each row points at its parent limit through ORDER_DEFECT_LIMIT_ID,
 * which GetOrderDefectLimitItemByLimitID filters on. Nothing here checks that the parent exists or
 * is active. Every read maps rows with GetOrderDefectLimitItemInfoFromIDataReader and calls
 * CloseConnection in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using RalleRo.Core.Bussiness.Search;


namespace RalleRo.Core.Bussiness.Dao.Imp
{
    class OrderDefectLimitItemDao:OleDbHelp
    {
        #region Create By SB2.NET (09:44:34 2014/12/23)

        /// <summary>
        /// ID and ORDER_DEFECT_LIMIT_ID both come from the caller, while status and both timestamps
        /// are set by the SQL.
        /// </summary>
        public int CreateOrderDefectLimitItem(OrderDefectLimitItemInfo info)
        {
            String sql = @"insert into order_defect_limit_item (ID,ORDER_DEFECT_LIMIT_ID,KEY_DESCRIPTION,KEY_CODE,KEY_VALUE,STATUS,INSERT_TIME,LAST_CHANGED) 
                            values 
                            (@ID,@ORDER_DEFECT_LIMIT_ID,@KEY_DESCRIPTION,@KEY_CODE,@KEY_VALUE,1,now(),now())";

            // The order follows the placeholders in the insert text, because OleDb matches
            // parameters by position.
            OleDbParameter[] Parms ={
				new OleDbParameter ("@ID",info.ID),
				new OleDbParameter ("@ORDER_DEFECT_LIMIT_ID",info.OrderDefectLimitID),
				new OleDbParameter ("@KEY_DESCRIPTION",info.KeyDescription),
				new OleDbParameter ("@KEY_CODE",info.KeyCode),
				new OleDbParameter ("@KEY_VALUE",info.KeyValue)
				};

            return ExecuteNonQuery(CommandType.Text, sql, Parms);
        }

        public void UpdateOrderDefectLimitItem(OrderDefectLimitItemInfo info)
        {
            // Setting ORDER_DEFECT_LIMIT_ID here can move an item under another limit. INSERT_TIME
            // and STATUS stay untouched, and the WHERE clause does not skip soft-deleted rows.
            String sql = @"update order_defect_limit_item set ORDER_DEFECT_LIMIT_ID=@ORDER_DEFECT_LIMIT_ID,KEY_DESCRIPTION=@KEY_DESCRIPTION,KEY_CODE=@KEY_CODE,KEY_VALUE=@KEY_VALUE,LAST_CHANGED=now()
                        where ID=@ID";

            // ID is last so it lines up with the trailing @ID in the WHERE clause.
            OleDbParameter[] Parms ={
				new OleDbParameter ("@ORDER_DEFECT_LIMIT_ID",info.OrderDefectLimitID),
				new OleDbParameter ("@KEY_DESCRIPTION",info.KeyDescription),
				new OleDbParameter ("@KEY_CODE",info.KeyCode),
				new OleDbParameter ("@KEY_VALUE",info.KeyValue),
				new OleDbParameter ("@ID",info.ID)
				};

            ExecuteNonQuery(CommandType.Text, sql, Parms);
        }

        public void DeleteOrderDefectLimitItem(int ID)
        {
            // Only this row is flagged; the limit it belongs to is unaffected.
            String sql = "update order_defect_limit_item set status=-1 where ID=@ID";

            OleDbParameter[] Parms ={new OleDbParameter ("@ID",ID)};

            ExecuteNonQuery(CommandType.Text, sql, Parms);
        }

        public OrderDefectLimitItemInfo GetOrderDefectLimitItem(int ID)
        {
            String sql = "select * from order_defect_limit_item where status=1 and ID=@ID";

            OleDbParameter[] Parms ={new OleDbParameter("@ID", ID)};

            OrderDefectLimitItemInfo result = null;

            try
            {
                using (IDataReader dr = ExecuteReader(CommandType.Text, sql, Parms))
                {
                    // Null is returned when the ID is unknown or the item was soft-deleted.
                    if (dr.Read())
                    {
                        result = GetOrderDefectLimitItemInfoFromIDataReader(dr);
                    }
                    dr.Close();
                }
                return result;
            }
            finally { CloseConnection(); }
        }

        /// <summary>
        /// Example: with active items 5 and 6 and a deleted item 7 under limit 3, passing 3 returns
        /// items 5 and 6. An unknown limit ID gives an empty list.
        /// </summary>
        public System.Collections.Generic.IList<OrderDefectLimitItemInfo> GetOrderDefectLimitItemByLimitID(int OrderDefectLimitID)
        {
            String sql = "select * from order_defect_limit_item where status=1 and ORDER_DEFECT_LIMIT_ID=@OrderDefectLimitID";

            OleDbParameter[] Parms ={new OleDbParameter("@OrderDefectLimitID", OrderDefectLimitID)};

            System.Collections.Generic.IList<OrderDefectLimitItemInfo> results = new System.Collections.Generic.List<OrderDefectLimitItemInfo>();

            try
            {
                using (OleDbDataReader dr = ExecuteReader(CommandType.Text, sql, Parms))
                {
                    while (dr.Read())
                    {
                        OrderDefectLimitItemInfo item = GetOrderDefectLimitItemInfoFromIDataReader(dr);
                        {
                            results.Add(item);
                        }
                    }
                    dr.Close();
                }
                return results;
            }
            finally { CloseConnection(); }
        }

        /// <summary>
        /// A null KEY_CODE or KEY_DESCRIPTION becomes an empty string through ToString. Null
        /// KEY_VALUE, ID, limit ID and STATUS become 0, and null times become DateTime.MinValue.
        /// </summary>
        private OrderDefectLimitItemInfo GetOrderDefectLimitItemInfoFromIDataReader(IDataReader dr)
        {
            OrderDefectLimitItemInfo item = new OrderDefectLimitItemInfo();
            item.ID = dr["ID"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ID"]);
            item.OrderDefectLimitID = dr["ORDER_DEFECT_LIMIT_ID"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ORDER_DEFECT_LIMIT_ID"]);
            item.KeyDescription = dr["KEY_DESCRIPTION"].ToString();
            item.KeyCode = dr["KEY_CODE"].ToString();
            item.KeyValue = dr["KEY_VALUE"] == DBNull.Value ? 0 : Convert.ToInt32(dr["KEY_VALUE"]);
            item.Status = dr["STATUS"] == DBNull.Value ? 0 : Convert.ToInt32(dr["STATUS"]);
            item.InsertTime = dr["INSERT_TIME"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["INSERT_TIME"]);
            item.LastChanged = dr["LAST_CHANGED"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["LAST_CHANGED"]);
            return item;
        }

        /// <summary>
        /// Returns every active item across all limits; use GetOrderDefectLimitItemByLimitID to get
        /// the items of one limit.
        /// </summary>
        public System.Collections.Generic.IList<OrderDefectLimitItemInfo> SearchOrderDefectLimitItem(SearchOrderDefectLimitItem search)
        {
            String sql = "select * from order_defect_limit_item where status=1";

            System.Collections.Generic.IList<OrderDefectLimitItemInfo> results = new System.Collections.Generic.List<OrderDefectLimitItemInfo>();
            try
            {
                using (OleDbDataReader dr = ExecuteReader(sql))
                {
                    while (dr.Read())
                    {
                        OrderDefectLimitItemInfo item = GetOrderDefectLimitItemInfoFromIDataReader(dr);
                        {
                            results.Add(item);
                        }
                    }
                    dr.Close();
                }
                return results;
            }
            finally { CloseConnection(); }
        }

        #endregion
    }
}
