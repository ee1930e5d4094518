/*
 * Reads and writes the order_defect_limit table through OleDb, using helper methods inherited from
 * OleDbHelp. Inserts set STATUS to 1 and deletes set it to -1, while every read filters on
 * status=1, so deleted rows stay in the table but never come back. Each read runs a reader, maps
 * rows through GetOrderDefectLimitInfoFromIDataReader and closes the reader, then calls
 * CloseConnection in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using RalleRo.Core.Bussiness.Search;


namespace RalleRo.Core.Bussiness.Dao.Imp
{
    class OrderDefectLimitDao:OleDbHelp
    {
        #region Create By SB2.NET (09:44:34 2014/12/23)

        /// <summary>
        /// The caller supplies ID, since none is generated here. STATUS, INSERT_TIME and
        /// LAST_CHANGED are set by the SQL itself, so values in info for those fields are ignored.
        /// The return value is whatever ExecuteNonQuery reports.
        /// </summary>
        public int CreateOrderDefectLimit(OrderDefectLimitInfo info)
        {
            String sql = @"insert into order_defect_limit (ID,STATUS_DESCRIPTION,STATUS_VALUE,ACTION_VALUE,STATUS,INSERT_TIME,LAST_CHANGED) 
                        values 
                        (@ID,@STATUS_DESCRIPTION,@STATUS_VALUE,@ACTION_VALUE,1,now(),now())";

            // OleDb binds parameters by position, not by name, so this array must follow the
            // placeholder order in the SQL.
            OleDbParameter[] Parms ={
				new OleDbParameter ("@ID",info.ID),
				new OleDbParameter ("@STATUS_DESCRIPTION",info.StatusDescription),
				new OleDbParameter ("@STATUS_VALUE",info.StatusValue),
				new OleDbParameter ("@ACTION_VALUE",info.ActionValue)
				};

            return ExecuteNonQuery(CommandType.Text, sql, Parms);
        }

        public void UpdateOrderDefectLimit(OrderDefectLimitInfo info)
        {
            // Only LAST_CHANGED is refreshed; INSERT_TIME and STATUS keep their values. The WHERE
            // clause does not check status, so a soft-deleted row with this ID is still updated.
            String sql = @"update order_defect_limit set STATUS_DESCRIPTION=@STATUS_DESCRIPTION,STATUS_VALUE=@STATUS_VALUE,ACTION_VALUE=@ACTION_VALUE,LAST_CHANGED=now()
                            where ID=@ID";

            // ID comes last because @ID is the last placeholder in the update text.
            OleDbParameter[] Parms ={
				new OleDbParameter ("@STATUS_DESCRIPTION",info.StatusDescription),
				new OleDbParameter ("@STATUS_VALUE",info.StatusValue),
				new OleDbParameter ("@ACTION_VALUE",info.ActionValue),
				new OleDbParameter ("@ID",info.ID)
				};

            ExecuteNonQuery(CommandType.Text, sql, Parms);
        }

        public void DeleteOrderDefectLimit(int ID)
        {
            String sql = "update order_defect_limit set status=-1 where ID=@ID";

            OleDbParameter[] Parms ={new OleDbParameter ("@ID",ID)};

            ExecuteNonQuery(CommandType.Text, sql, Parms);
        }

        public OrderDefectLimitInfo GetOrderDefectLimit(int ID)
        {
            String sql = "select * from order_defect_limit where status=1 and ID=@ID";

            OleDbParameter[] Parms ={new OleDbParameter("@ID", ID)};

            OrderDefectLimitInfo result = null;

            try
            {
                OleDbDataReader dr = ExecuteReader(CommandType.Text, sql, Parms);
                {
                    // If no active row has this ID, result stays null and null is returned.
                    if (dr.Read())
                    {
                        result = GetOrderDefectLimitInfoFromIDataReader(dr);
                    }
                    dr.Close();
                }
                return result;
            }
            finally { CloseConnection(); }
        }

        /// <summary>
        /// Only the first row read is mapped. If several active rows share a STATUS_VALUE, which
        /// one comes back depends on the order the database returns them.
        /// </summary>
        public OrderDefectLimitInfo GetOrderDefectLimitByStatusValue(int StatusValue)
        {
            String sql = "select * from order_defect_limit where status=1 and STATUS_VALUE=@StatusValue";

            OleDbParameter[] Parms ={ new OleDbParameter("@StatusValue", StatusValue) };

            OrderDefectLimitInfo result = null;

            try
            {
                using (OleDbDataReader dr = ExecuteReader(CommandType.Text, sql, Parms))
                {
                    if (dr.Read())
                    {
                        result = GetOrderDefectLimitInfoFromIDataReader(dr);
                    }
                    dr.Close();
                }
                return result;
            }
            finally { CloseConnection(); }
        }
        /// <summary>
        /// Null numeric columns map to 0 and null dates to DateTime.MinValue, so a stored zero
        /// looks the same as a null. STATUS_DESCRIPTION goes through ToString, which turns DBNull
        /// into an empty string rather than null. A non-numeric value in a numeric column makes
        /// Convert.ToInt32 throw.
        /// </summary>
        private OrderDefectLimitInfo GetOrderDefectLimitInfoFromIDataReader(IDataReader dr)
        {
            OrderDefectLimitInfo item = new OrderDefectLimitInfo();
            item.ID = dr["ID"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ID"]);
            item.StatusDescription = dr["STATUS_DESCRIPTION"].ToString();
            item.StatusValue = dr["STATUS_VALUE"] == DBNull.Value ? 0 : Convert.ToInt32(dr["STATUS_VALUE"]);
            item.ActionValue = dr["ACTION_VALUE"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ACTION_VALUE"]);
            item.Status = dr["STATUS"] == DBNull.Value ? 0 : Convert.ToInt32(dr["STATUS"]);
            item.InsertTime = dr["INSERT_TIME"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["INSERT_TIME"]);
            item.LastChanged = dr["LAST_CHANGED"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["LAST_CHANGED"]);
            return item;
        }

        /// <summary>
        /// Lists every active row with no filtering or ordering of its own. The result is an empty
        /// list, never null, when nothing is active.
        /// </summary>
        public System.Collections.Generic.IList<OrderDefectLimitInfo> SearchOrderDefectLimit(SearchOrderDefectLimit search)
        {
            String sql = "select * from order_defect_limit where status=1";

            System.Collections.Generic.IList<OrderDefectLimitInfo> results = new System.Collections.Generic.List<OrderDefectLimitInfo>();
            try
            {
                OleDbDataReader dr = ExecuteReader(sql);
                {
                    while (dr.Read())
                    {
                        OrderDefectLimitInfo item = GetOrderDefectLimitInfoFromIDataReader(dr);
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
