using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using RalleRo.Core.Search;

namespace RalleRo.Core.Dao.Imp
{
    /// <summary>
    /// 卷瑕疵明细
    /// </summary>
    internal class OrderProductRollingDefectDao : OleDbHelp
    {
        public int CreateOrderProductRollingDefect(OrderProductRollingDefectInfo info)
        {
            string sql = @"insert into order_product_rolling_defect (ROLLING_DEFECT_NO,ID,ORDER_ID,ORDER_PRODUCT_ID,DEFECTS,POINTS,POSITION,POSITION_UNIT,DEFECT_LENGTH,DEFECT_LENGTH_UNIT,USER_ID,USER_NAME,ACCOUNT_ID,STATUS,INSERT_TIME,LAST_CHANGED) 
                        values 
                        (@ROLLING_DEFECT_NO,@ID,@ORDER_ID,@ORDER_PRODUCT_ID,@DEFECTS,@POINTS,@POSITION,@POSITION_UNIT,@DEFECT_LENGTH,@DEFECT_LENGTH_UNIT,@USER_ID,@USER_NAME,@ACCOUNT_ID,1,now(),now())";
            OleDbParameter[] parameters = {
                new OleDbParameter("@ROLLING_DEFECT_NO", info.RollingDefectNO),
                new OleDbParameter("@ID", info.ID),
                new OleDbParameter("@ORDER_ID", info.OrderId),
                new OleDbParameter("@ORDER_PRODUCT_ID", info.OrderProductId),
                new OleDbParameter("@DEFECTS", info.Defects),
                new OleDbParameter("@POINTS", info.Points),
                new OleDbParameter("@POSITION", info.Position),
                new OleDbParameter("@POSITION_UNIT", info.PositionUnit),
                new OleDbParameter("@DEFECT_LENGTH", info.DefectLength),
                new OleDbParameter("@DEFECT_LENGTH_UNIT", info.DefectLengthUnit),
                new OleDbParameter("@USER_ID", info.UserID),
                new OleDbParameter("@USER_NAME", info.UserName),
                new OleDbParameter("@ACCOUNT_ID", info.AccountID)
            };
            return ExecuteNonQuery(CommandType.Text, sql, parameters);
        }

        public void UpdateOrderProductRollingDefect(OrderProductRollingDefectInfo info)
        {
            string sql = @"update order_product_rolling_defect set DEFECTS=@DEFECTS,POINTS=@POINTS,POSITION=@POSITION,POSITION_UNIT=@POSITION_UNIT,DEFECT_LENGTH=@DEFECT_LENGTH,DEFECT_LENGTH_UNIT=@DEFECT_LENGTH_UNIT,LAST_CHANGED=now() 
                        where ROLLING_DEFECT_DETAIL_ID=@ROLLING_DEFECT_DETAIL_ID";
            OleDbParameter[] parameters = {
                new OleDbParameter("@DEFECTS", info.Defects),
                new OleDbParameter("@POINTS", info.Points),
                new OleDbParameter("@POSITION", info.Position),
                new OleDbParameter("@POSITION_UNIT", info.PositionUnit),
                new OleDbParameter("@DEFECT_LENGTH", info.DefectLength),
                new OleDbParameter("@DEFECT_LENGTH_UNIT", info.DefectLengthUnit),
                new OleDbParameter("@ROLLING_DEFECT_DETAIL_ID", info.RollingDefectDetailID)
            };
            ExecuteNonQuery(CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// Soft delete of one defect line.
        /// </summary>
        public void DeleteOrderProductRollingDefect(string RollingDefectDetailID)
        {
            string sql = "update order_product_rolling_defect set status=-1 where ROLLING_DEFECT_DETAIL_ID=@ROLLING_DEFECT_DETAIL_ID";
            OleDbParameter[] parameters = { new OleDbParameter("@ROLLING_DEFECT_DETAIL_ID", Convert.ToInt32(RollingDefectDetailID)) };
            ExecuteNonQuery(CommandType.Text, sql, parameters);
        }

        public OrderProductRollingDefectInfo GetOrderProductRollingDefect(int RollingDefectDetailID)
        {
            string sql = "select * from order_product_rolling_defect where status=1 and ROLLING_DEFECT_DETAIL_ID=@ROLLING_DEFECT_DETAIL_ID";
            IList<OrderProductRollingDefectInfo> list = Search(sql, new OleDbParameter[] { new OleDbParameter("@ROLLING_DEFECT_DETAIL_ID", RollingDefectDetailID) });
            return list.Count > 0 ? list[0] : null;
        }

        public IList<OrderProductRollingDefectInfo> SearchOrderProductRollingDefect(SearchOrderProductRollingDefect search)
        {
            if (!string.IsNullOrEmpty(search.RollingDefectNo))
                return GetOrderProductRollingDefectByDefectNo(search.RollingDefectNo);
            return Search("select * from order_product_rolling_defect where status=1 order by ROLLING_DEFECT_NO,ID", new OleDbParameter[0]);
        }

        /// <summary>
        /// The active defect lines of one roll, in line order.
        /// </summary>
        public IList<OrderProductRollingDefectInfo> GetOrderProductRollingDefectByDefectNo(string defectNo)
        {
            string sql = "select * from order_product_rolling_defect where status=1 and ROLLING_DEFECT_NO=@ROLLING_DEFECT_NO order by ID";
            return Search(sql, new OleDbParameter[] { new OleDbParameter("@ROLLING_DEFECT_NO", defectNo) });
        }

        private IList<OrderProductRollingDefectInfo> Search(string sql, OleDbParameter[] parameters)
        {
            IList<OrderProductRollingDefectInfo> modelList = new List<OrderProductRollingDefectInfo>();
            try
            {
                OleDbDataReader reader = ExecuteReader(CommandType.Text, sql, parameters);
                while (reader.Read())
                {
                    modelList.Add(GetOrderProductRollingDefectInfoFromIDataReader(reader));
                }
                reader.Close();
                return modelList;
            }
            finally
            {
                CloseConnection();
            }
        }

        private OrderProductRollingDefectInfo GetOrderProductRollingDefectInfoFromIDataReader(IDataReader dr)
        {
            OrderProductRollingDefectInfo model = new OrderProductRollingDefectInfo();
            model.RollingDefectDetailID = dr["ROLLING_DEFECT_DETAIL_ID"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ROLLING_DEFECT_DETAIL_ID"]);
            model.RollingDefectNO = dr["ROLLING_DEFECT_NO"].ToString();
            model.ID = dr["ID"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ID"]);
            model.OrderId = dr["ORDER_ID"] == DBNull.Value ? 0 : Convert.ToInt64(dr["ORDER_ID"]);
            model.OrderProductId = dr["ORDER_PRODUCT_ID"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ORDER_PRODUCT_ID"]);
            model.Defects = dr["DEFECTS"].ToString();
            model.Points = dr["POINTS"].ToString();
            model.Position = dr["POSITION"].ToString();
            model.PositionUnit = dr["POSITION_UNIT"].ToString();
            model.DefectLength = dr["DEFECT_LENGTH"].ToString();
            model.DefectLengthUnit = dr["DEFECT_LENGTH_UNIT"].ToString();
            model.UserID = dr["USER_ID"].ToString();
            model.UserName = dr["USER_NAME"].ToString();
            model.AccountID = dr["ACCOUNT_ID"].ToString();
            model.Status = dr["STATUS"] == DBNull.Value ? 0 : Convert.ToInt32(dr["STATUS"]);
            model.InsertTime = dr["INSERT_TIME"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["INSERT_TIME"]);
            model.LastChanged = dr["LAST_CHANGED"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["LAST_CHANGED"]);
            return model;
        }
    }
}
