/*
 * Stores and loads orders rows through the OleDbHelp base, mapping each row to and from an
 * OrdersInfo. Create and Update copy nearly every field of the model, including STATUS and
 * LAST_CHANGED, so the caller sets those values rather than the database. Delete only marks a row
 * with status -1; SearchOrders skips such rows, but GetOrders by ID still returns them.
 * ClearOrder, by contrast, removes all rows from orders and order_products. Each read closes its
 * reader and then the connection in a finally block.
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
    /// 订单信息
    /// </summary>
    internal class OrdersDao : OleDbHelp
    {
        public int CreateOrders(OrdersInfo info)
        {
            // Unlike the other inserts in these DAOs, STATUS, INSERT_TIME and LAST_CHANGED come
            // from info, so whatever the model holds, default values included, is written as
            // given.
            string sql = @"insert into orders (ORDER_ID,INQUIRY_ID,ORDER_NUMBER,CUSTOMER_ID,ORDER_DATE,CONTRACT_DATE,CONTRACT_DELIVERY_DATE,CONSIGNEE,CONTACT_INFO,DELIVERT_ADDRESS,REMARK,ACCOUNT_ID,STATUS,INSERT_TIME,LAST_CHANGED,TOTAL_PRICE,TOTAL_PRICE_STATUS,PAID,PRINCIPAL,ORDER_TYPE,CONTRACT_NUMBER,NEED_MERCHANDISER,ORDER_STATUS,USER_ID,PROCUREMENT_TYPE,CUSTOMER_NAME,PRINT_TEMPLATE) 
                        values 
                        (@ORDER_ID,@INQUIRY_ID,@ORDER_NUMBER,@CUSTOMER_ID,@ORDER_DATE,@CONTRACT_DATE,@CONTRACT_DELIVERY_DATE,@CONSIGNEE,@CONTACT_INFO,@DELIVERT_ADDRESS,@REMARK,@ACCOUNT_ID,@STATUS,@INSERT_TIME,@LAST_CHANGED,@TOTAL_PRICE,@TOTAL_PRICE_STATUS,@PAID,@PRINCIPAL,@ORDER_TYPE,@CONTRACT_NUMBER,@NEED_MERCHANDISER,@ORDER_STATUS,@USER_ID,@PROCUREMENT_TYPE,@CUSTOMER_NAME,@PRINT_TEMPLATE)";

            // Parameters are bound by their position in this array, not by name, so it must list
            // them in the same order as the placeholders in the SQL. Dates are sent as strings
            // built with the current culture. OrderDate keeps only its date part via
            // ToShortDateString, while the other three dates keep both date and time.
            OleDbParameter[] parameters ={ 
													  new OleDbParameter("@ORDER_ID",info.OrderID),
 new OleDbParameter("@INQUIRY_ID",info.InquiryID),
 new OleDbParameter("@ORDER_NUMBER",info.OrderNumber),
 new OleDbParameter("@CUSTOMER_ID",info.CustomerID),
 new OleDbParameter("@ORDER_DATE",info.OrderDate.ToShortDateString()),
 new OleDbParameter("@CONTRACT_DATE",info.ContractDate.ToString()),
 new OleDbParameter("@CONTRACT_DELIVERY_DATE",info.ContractDeliveryDate.ToString()),
 new OleDbParameter("@CONSIGNEE",info.Consignee),
 new OleDbParameter("@CONTACT_INFO",info.ContactInfo),
 new OleDbParameter("@DELIVERT_ADDRESS",info.DelivertAddress),
 new OleDbParameter("@REMARK",info.Remark),
 new OleDbParameter("@ACCOUNT_ID",info.AccountID),
 new OleDbParameter("@STATUS",info.Status),
 new OleDbParameter("@INSERT_TIME",info.InsertTime.ToString()),
 new OleDbParameter("@LAST_CHANGED",info.LastChanged.ToString()),
 new OleDbParameter("@TOTAL_PRICE",info.TotalPrice),
 new OleDbParameter("@TOTAL_PRICE_STATUS",info.TotalPriceStatus),
 new OleDbParameter("@PAID",info.PaID),
 new OleDbParameter("@PRINCIPAL",info.Principal),
 new OleDbParameter("@ORDER_TYPE",info.OrderType),
 new OleDbParameter("@CONTRACT_NUMBER",info.ContractNumber),
 new OleDbParameter("@NEED_MERCHANDISER",info.NeedMerchandiser),
 new OleDbParameter("@ORDER_STATUS",info.OrderStatus),
 new OleDbParameter("@USER_ID",info.UserID),
 new OleDbParameter("@PROCUREMENT_TYPE",info.ProcurementType),
 new OleDbParameter("@CUSTOMER_NAME",info.CustomerNameNewStr),
                                      new OleDbParameter("@PRINT_TEMPLATE",info.PrintTemplate==null?"":info.PrintTemplate)
											};
            return ExecuteNonQuery(CommandType.Text, sql, parameters);
        }


        public void UpdateOrders(OrdersInfo info)
        {
            // ORDER_ID only selects the row and INSERT_TIME is left untouched. STATUS and
            // LAST_CHANGED are written from info, so an update with a status of 1 also brings back
            // a soft-deleted order. Unlike the insert, ContractDate, ContractDeliveryDate and
            // LastChanged are passed as DateTime values rather than strings.
            string sql = @" update orders set INQUIRY_ID=@INQUIRY_ID,ORDER_NUMBER=@ORDER_NUMBER,CUSTOMER_ID=@CUSTOMER_ID,ORDER_DATE=@ORDER_DATE,CONTRACT_DATE=@CONTRACT_DATE,CONTRACT_DELIVERY_DATE=@CONTRACT_DELIVERY_DATE,
                            CONSIGNEE=@CONSIGNEE,CONTACT_INFO=@CONTACT_INFO,DELIVERT_ADDRESS=@DELIVERT_ADDRESS,REMARK=@REMARK,ACCOUNT_ID=@ACCOUNT_ID,TOTAL_PRICE=@TOTAL_PRICE,TOTAL_PRICE_STATUS=@TOTAL_PRICE_STATUS,
                            PAID=@PAID,PRINCIPAL=@PRINCIPAL,ORDER_TYPE=@ORDER_TYPE,CONTRACT_NUMBER=@CONTRACT_NUMBER,
                            NEED_MERCHANDISER=@NEED_MERCHANDISER,ORDER_STATUS=@ORDER_STATUS,USER_ID=@USER_ID,
                            PROCUREMENT_TYPE=@PROCUREMENT_TYPE,CUSTOMER_NAME=@CUSTOMER_NAME,LAST_CHANGED=@LAST_CHANGED,STATUS=@STATUS,PRINT_TEMPLATE=@PRINT_TEMPLATE   
                            where ORDER_ID=@ORDER_ID";
            // Same positional rule as the insert; ORDER_DATE is written as the short date, as there.
            OleDbParameter[] parameters = {
													  new OleDbParameter("@INQUIRY_ID",info.InquiryID),
 new OleDbParameter("@ORDER_NUMBER",info.OrderNumber),
 new OleDbParameter("@CUSTOMER_ID",info.CustomerID),
  new OleDbParameter("@ORDER_DATE",info.OrderDate.ToShortDateString()),
 new OleDbParameter("@CONTRACT_DATE",info.ContractDate),
 new OleDbParameter("@CONTRACT_DELIVERY_DATE",info.ContractDeliveryDate),
 new OleDbParameter("@CONSIGNEE",info.Consignee),
 new OleDbParameter("@CONTACT_INFO",info.ContactInfo),
 new OleDbParameter("@DELIVERT_ADDRESS",info.DelivertAddress),
 new OleDbParameter("@REMARK",info.Remark),
 new OleDbParameter("@ACCOUNT_ID",info.AccountID),
 new OleDbParameter("@TOTAL_PRICE",info.TotalPrice),
 new OleDbParameter("@TOTAL_PRICE_STATUS",info.TotalPriceStatus),
 new OleDbParameter("@PAID",info.PaID),
 new OleDbParameter("@PRINCIPAL",info.Principal),
 new OleDbParameter("@ORDER_TYPE",info.OrderType),
 new OleDbParameter("@CONTRACT_NUMBER",info.ContractNumber),
 new OleDbParameter("@NEED_MERCHANDISER",info.NeedMerchandiser),
 new OleDbParameter("@ORDER_STATUS",info.OrderStatus),
 new OleDbParameter("@USER_ID",info.UserID),
 new OleDbParameter("@PROCUREMENT_TYPE",info.ProcurementType),
 new OleDbParameter("@CUSTOMER_NAME",info.CustomerNameNewStr),
 new OleDbParameter("@LAST_CHANGED",info.LastChanged),
 new OleDbParameter("@STATUS",info.Status),
                                          new OleDbParameter("@PRINT_TEMPLATE",info.PrintTemplate==null?"":info.PrintTemplate),
 new OleDbParameter("@ORDER_ID",info.OrderID)
											};

            ExecuteNonQuery(CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// The row is kept and only marked with status -1, so SearchOrders stops listing it while
        /// GetOrders still finds it.
        /// </summary>
        public void DeleteOrders(int OrderID)
        {
            string sql = "update orders set status=-1 where ORDER_ID=@ORDER_ID";
            OleDbParameter[] parameters = { 
                  new OleDbParameter("@ORDER_ID",OrderID)
											};
            ExecuteNonQuery(CommandType.Text, sql, parameters);
        }

        public OrdersInfo GetOrders(int OrderID)
        {
            OrdersInfo model = null;
            // There is no status filter here, so a soft-deleted order is still returned; with no
            // matching row the result is null.
            string sql = "select * from orders where  ORDER_ID=@ORDER_ID";
            OleDbParameter[] parameters = { 
                  new OleDbParameter("@ORDER_ID",OrderID)
											};
            try
            {
                OleDbDataReader reader = ExecuteReader(CommandType.Text, sql, parameters);
                if (reader.Read())
                {
                    model = GetOrdersInfoFromIDataReader(reader);
                }
                reader.Close();
            }
            finally
            {
                CloseConnection();
            }
            return model;
        }

        /// <summary>
        /// Maps one row. DBNull numbers become 0 or 0M, DBNull dates become DateTime.MinValue, and
        /// text columns become empty strings through ToString(). IDs are read as 64-bit values and
        /// the two amounts as decimals.
        /// </summary>
        private OrdersInfo GetOrdersInfoFromIDataReader(IDataReader dr)
        {
            OrdersInfo model = new OrdersInfo();
            model.OrderID = dr["ORDER_ID"] == DBNull.Value ? 0 : Convert.ToInt64(dr["ORDER_ID"]);
            model.InquiryID = dr["INQUIRY_ID"] == DBNull.Value ? 0 : Convert.ToInt64(dr["INQUIRY_ID"]);
            model.OrderNumber = dr["ORDER_NUMBER"].ToString();
            model.CustomerID = dr["CUSTOMER_ID"] == DBNull.Value ? 0 : Convert.ToInt64(dr["CUSTOMER_ID"]);
            model.OrderDate = dr["ORDER_DATE"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["ORDER_DATE"]);
            model.ContractDate = dr["CONTRACT_DATE"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["CONTRACT_DATE"]);
            model.ContractDeliveryDate = dr["CONTRACT_DELIVERY_DATE"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["CONTRACT_DELIVERY_DATE"]);
            model.Consignee = dr["CONSIGNEE"].ToString();
            model.ContactInfo = dr["CONTACT_INFO"].ToString();
            model.DelivertAddress = dr["DELIVERT_ADDRESS"].ToString();
            model.Remark = dr["REMARK"].ToString();
            model.AccountID = dr["ACCOUNT_ID"] == DBNull.Value ? 0 : Convert.ToInt64(dr["ACCOUNT_ID"]);
            model.Status = dr["STATUS"] == DBNull.Value ? 0 : Convert.ToInt32(dr["STATUS"]);
            model.InsertTime = dr["INSERT_TIME"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["INSERT_TIME"]);
            model.LastChanged = dr["LAST_CHANGED"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["LAST_CHANGED"]);
            model.TotalPrice = dr["TOTAL_PRICE"] == DBNull.Value ? 0M : Convert.ToDecimal(dr["TOTAL_PRICE"]);
            model.TotalPriceStatus = dr["TOTAL_PRICE_STATUS"] == DBNull.Value ? 0 : Convert.ToInt32(dr["TOTAL_PRICE_STATUS"]);
            model.PaID = dr["PAID"] == DBNull.Value ? 0M : Convert.ToDecimal(dr["PAID"]);
            model.Principal = dr["PRINCIPAL"].ToString();
            model.OrderType = dr["ORDER_TYPE"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ORDER_TYPE"]);
            model.ContractNumber = dr["CONTRACT_NUMBER"].ToString();
            // NEED_MERCHANDISER has no DBNull check, so a null in that column makes
            // Convert.ToBoolean throw and the whole read fails; the column must hold a value in
            // every row read.
            model.NeedMerchandiser = Convert.ToBoolean(dr["NEED_MERCHANDISER"]);
            model.OrderStatus = dr["ORDER_STATUS"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ORDER_STATUS"]);
            model.UserID = dr["USER_ID"] == DBNull.Value ? 0 : Convert.ToInt64(dr["USER_ID"]);
            model.ProcurementType = dr["PROCUREMENT_TYPE"] == DBNull.Value ? 0 : Convert.ToInt32(dr["PROCUREMENT_TYPE"]);
            model.CustomerNameNewStr = dr["CUSTOMER_NAME"].ToString();
            // A DBNull template maps to an empty string, which is also what the insert and update
            // store for a null template.
            model.PrintTemplate = dr["PRINT_TEMPLATE"] == DBNull.Value ? "" : dr["PRINT_TEMPLATE"].ToString();
            return model;
        }

        /// <summary>
        /// Hard-deletes every row of orders and then of order_products, with no status filter. The
        /// two statements run separately: if the first throws, the second does not run, and if the
        /// second throws, the orders are already gone.
        /// </summary>
        public void ClearOrder()
        {
            string sql = "delete from  orders";
            // Null is passed as the parameter list because the statement has no placeholders.
            ExecuteNonQuery(CommandType.Text, sql, null);

            sql = "delete from  order_products";
            ExecuteNonQuery(CommandType.Text, sql, null);
        }

        public IList<OrdersInfo> SearchOrders(SearchOrders search)
        {
            // Returns every order with status 1; an empty table gives an empty list rather than
            // null.
            string sql = "select * from orders where status=1";
            IList<OrdersInfo> modelList = new List<OrdersInfo>();
            try
            {
                OleDbDataReader reader = ExecuteReader(sql);
                while (reader.Read())
                {
                    OrdersInfo model = GetOrdersInfoFromIDataReader(reader);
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
