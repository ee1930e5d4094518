using System;
using System.Data.OleDb;
using System.Data;

namespace RalleRo.Core.Dao.Imp
{
    /// <summary>
    /// 订单产品
    /// </summary>
    internal class OrderProductsDao : OleDbHelp
    {
        /// <summary>
        /// The caller supplies ORDER_PRODUCT_ID, as for the orders themselves.
        /// </summary>
        public int CreateOrderProducts(OrderProductsInfo info)
        {
            string sql = @"insert into order_products (ORDER_PRODUCT_ID,ORDER_ID,PRODUCT_NUMBER,PRODUCT_NAME,COUNT,PRICE,UNIT,STATUS,INSERT_TIME,LAST_CHANGED,COLOR,TOTAL_PRICE,WEIGHT,WIDTH,SPECIFICATIONS,USER_ID,PROCESSING,LOSS,NOTE,WIDTH_UNIT,CONTENTS,CURLY_LENGTH,CURRENCY_UNIT,ORDER_NUM,CUSTOMER_ID,ORDER_DATE,CUSTOMER_NAME,BATCH_NO,STYLE_NO,LOT_NO) 
                        values 
                        (@ORDER_PRODUCT_ID,@ORDER_ID,@PRODUCT_NUMBER,@PRODUCT_NAME,@COUNT,@PRICE,@UNIT,@STATUS,@INSERT_TIME,@LAST_CHANGED,@COLOR,@TOTAL_PRICE,@WEIGHT,@WIDTH,@SPECIFICATIONS,@USER_ID,@PROCESSING,@LOSS,@NOTE,@WIDTH_UNIT,@CONTENTS,@CURLY_LENGTH,@CURRENCY_UNIT,@ORDER_NUM,@CUSTOMER_ID,@ORDER_DATE,@CUSTOMER_NAME,@BATCH_NO,@STYLE_NO,@LOT_NO)";
            OleDbParameter[] parameters = {
                new OleDbParameter("@ORDER_PRODUCT_ID", info.OrderProductID),
                new OleDbParameter("@ORDER_ID", info.OrderID),
                new OleDbParameter("@PRODUCT_NUMBER", info.ProductNumber),
                new OleDbParameter("@PRODUCT_NAME", info.ProductName),
                new OleDbParameter("@COUNT", info.Count),
                new OleDbParameter("@PRICE", info.Price),
                new OleDbParameter("@UNIT", info.Unit),
                new OleDbParameter("@STATUS", info.Status),
                new OleDbParameter("@INSERT_TIME", info.InsertTime),
                new OleDbParameter("@LAST_CHANGED", info.LastChanged),
                new OleDbParameter("@COLOR", info.Color),
                new OleDbParameter("@TOTAL_PRICE", info.TotalPrice),
                new OleDbParameter("@WEIGHT", info.Weight),
                new OleDbParameter("@WIDTH", info.Width),
                new OleDbParameter("@SPECIFICATIONS", info.Specifications),
                new OleDbParameter("@USER_ID", info.UserID),
                new OleDbParameter("@PROCESSING", info.Processing),
                new OleDbParameter("@LOSS", info.Loss),
                new OleDbParameter("@NOTE", info.Note),
                new OleDbParameter("@WIDTH_UNIT", info.WidthUnit),
                new OleDbParameter("@CONTENTS", info.Contents),
                new OleDbParameter("@CURLY_LENGTH", info.CurlyLength),
                new OleDbParameter("@CURRENCY_UNIT", info.CurrencyUnit),
                new OleDbParameter("@ORDER_NUM", info.OrderNum),
                new OleDbParameter("@CUSTOMER_ID", info.CustomerID),
                new OleDbParameter("@ORDER_DATE", info.OrderDate),
                new OleDbParameter("@CUSTOMER_NAME", info.CustomerName),
                new OleDbParameter("@BATCH_NO", info.BatchNo),
                new OleDbParameter("@STYLE_NO", info.StyleNo),
                new OleDbParameter("@LOT_NO", info.LotNo)
            };
            return ExecuteNonQuery(CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// Returns null when no row matches.
        /// </summary>
        public OrderProductsInfo GetOrderProducts(int OrderProductID)
        {
            string sql = "select * from order_products where ORDER_PRODUCT_ID=@ORDER_PRODUCT_ID";
            return GetOrderProducts(sql, new OleDbParameter[] { new OleDbParameter("@ORDER_PRODUCT_ID", OrderProductID) });
        }

        /// <summary>
        /// The newest order product still pending (STATUS 1202); null when there is none.
        /// </summary>
        public OrderProductsInfo GetLatestPendingOrderProducts()
        {
            string sql = "select top 1 * from order_products where STATUS=@STATUS order by INSERT_TIME desc, ORDER_PRODUCT_ID desc";
            return GetOrderProducts(sql, new OleDbParameter[] { new OleDbParameter("@STATUS", 1202) });
        }

        /// <summary>
        /// 更新订单产品状态（1202待处理、1204已完成）
        /// </summary>
        public void UpdateOrderProductsStatus(int OrderProductID, int Status)
        {
            string sql = "update order_products set STATUS=@STATUS,LAST_CHANGED=now() where ORDER_PRODUCT_ID=@ORDER_PRODUCT_ID";
            OleDbParameter[] parameters = {
                new OleDbParameter("@STATUS", Status),
                new OleDbParameter("@ORDER_PRODUCT_ID", OrderProductID)
            };
            ExecuteNonQuery(CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// The first row the query returns; null when there is none.
        /// </summary>
        private OrderProductsInfo GetOrderProducts(string sql, OleDbParameter[] parameters)
        {
            OrderProductsInfo model = null;
            try
            {
                OleDbDataReader reader = ExecuteReader(CommandType.Text, sql, parameters);
                if (reader.Read())
                {
                    model = GetOrderProductsInfoFromIDataReader(reader);
                }
                reader.Close();
            }
            finally
            {
                CloseConnection();
            }
            return model;
        }

        private OrderProductsInfo GetOrderProductsInfoFromIDataReader(IDataReader dr)
        {
            OrderProductsInfo model = new OrderProductsInfo();
            model.OrderProductID = dr["ORDER_PRODUCT_ID"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ORDER_PRODUCT_ID"]);
            model.OrderID = dr["ORDER_ID"] == DBNull.Value ? 0 : Convert.ToInt64(dr["ORDER_ID"]);
            model.ProductNumber = dr["PRODUCT_NUMBER"].ToString();
            model.ProductName = dr["PRODUCT_NAME"].ToString();
            model.Count = dr["COUNT"] == DBNull.Value ? 0 : Convert.ToDouble(dr["COUNT"]);
            model.Price = dr["PRICE"] == DBNull.Value ? 0M : Convert.ToDecimal(dr["PRICE"]);
            model.Unit = dr["UNIT"].ToString();
            model.Status = dr["STATUS"] == DBNull.Value ? 0 : Convert.ToInt32(dr["STATUS"]);
            model.InsertTime = dr["INSERT_TIME"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["INSERT_TIME"]);
            model.LastChanged = dr["LAST_CHANGED"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["LAST_CHANGED"]);
            model.Color = dr["COLOR"].ToString();
            model.TotalPrice = dr["TOTAL_PRICE"] == DBNull.Value ? 0M : Convert.ToDecimal(dr["TOTAL_PRICE"]);
            model.Weight = dr["WEIGHT"] == DBNull.Value ? 0 : Convert.ToDouble(dr["WEIGHT"]);
            model.Width = dr["WIDTH"] == DBNull.Value ? 0 : Convert.ToDouble(dr["WIDTH"]);
            model.Specifications = dr["SPECIFICATIONS"].ToString();
            model.UserID = dr["USER_ID"] == DBNull.Value ? 0 : Convert.ToInt64(dr["USER_ID"]);
            model.Processing = dr["PROCESSING"].ToString();
            model.Loss = dr["LOSS"].ToString();
            model.Note = dr["NOTE"].ToString();
            model.WidthUnit = dr["WIDTH_UNIT"].ToString();
            model.Contents = dr["CONTENTS"].ToString();
            model.CurlyLength = dr["CURLY_LENGTH"].ToString();
            model.CurrencyUnit = dr["CURRENCY_UNIT"].ToString();
            model.OrderNum = dr["ORDER_NUM"].ToString();
            model.CustomerID = dr["CUSTOMER_ID"].ToString();
            model.OrderDate = dr["ORDER_DATE"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["ORDER_DATE"]);
            model.CustomerName = dr["CUSTOMER_NAME"].ToString();
            model.BatchNo = dr["BATCH_NO"].ToString();
            model.StyleNo = dr["STYLE_NO"].ToString();
            model.LotNo = dr["LOT_NO"].ToString();
            return model;
        }
    }
}
