using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using RalleRo.Core.Search;

namespace RalleRo.Core.Dao.Imp
{
    /// <summary>
    /// 瑕疵品处置方式
    /// </summary>
    internal class OrderDefectCommandDao : OleDbHelp
    {
        public int CreateOrdersDefectCommand(OrderDefectCommandInfo info)
        {
            string sql = @"insert into order_defect_command (DEFECT_COMMAND_ID,DEFECT_COMMAND_NAME,DEFECT_COMMAND_TITLE,DESCRIPTION,STATUS,INSERT_TIME,LAST_CHANGED) 
                        values 
                        (@DEFECT_COMMAND_ID,@DEFECT_COMMAND_NAME,@DEFECT_COMMAND_TITLE,@DESCRIPTION,1,now(),now())";
            OleDbParameter[] parameters = {
                new OleDbParameter("@DEFECT_COMMAND_ID", info.DefectCommandID),
                new OleDbParameter("@DEFECT_COMMAND_NAME", info.DefectCommandName),
                new OleDbParameter("@DEFECT_COMMAND_TITLE", info.DefectCommandTitle),
                new OleDbParameter("@DESCRIPTION", info.Description)
            };
            return ExecuteNonQuery(CommandType.Text, sql, parameters);
        }

        public OrderDefectCommandInfo GetOrdersDefectCommand(int DefectCommandID)
        {
            string sql = "select * from order_defect_command where status=1 and DEFECT_COMMAND_ID=@DEFECT_COMMAND_ID";
            IList<OrderDefectCommandInfo> list = Search(sql, new OleDbParameter[] { new OleDbParameter("@DEFECT_COMMAND_ID", DefectCommandID) });
            return list.Count > 0 ? list[0] : null;
        }

        public IList<OrderDefectCommandInfo> SearchDefectCommand(SearchOrderDefectCommand search)
        {
            return Search("select * from order_defect_command where status=1", new OleDbParameter[0]);
        }

        public string GetOrderDefectCommandDescription(int defectCommandID)
        {
            string sql = "select DESCRIPTION from order_defect_command where status=1 and DEFECT_COMMAND_ID=@DEFECT_COMMAND_ID";
            return ExecuteScalar(CommandType.Text, sql, new OleDbParameter[] { new OleDbParameter("@DEFECT_COMMAND_ID", defectCommandID) });
        }

        public string GetOrderDefectCommandTitle(int defectCommandID)
        {
            string sql = "select DEFECT_COMMAND_TITLE from order_defect_command where status=1 and DEFECT_COMMAND_ID=@DEFECT_COMMAND_ID";
            return ExecuteScalar(CommandType.Text, sql, new OleDbParameter[] { new OleDbParameter("@DEFECT_COMMAND_ID", defectCommandID) });
        }

        private IList<OrderDefectCommandInfo> Search(string sql, OleDbParameter[] parameters)
        {
            IList<OrderDefectCommandInfo> modelList = new List<OrderDefectCommandInfo>();
            try
            {
                OleDbDataReader reader = ExecuteReader(CommandType.Text, sql, parameters);
                while (reader.Read())
                {
                    OrderDefectCommandInfo model = new OrderDefectCommandInfo();
                    model.DefectCommandID = reader["DEFECT_COMMAND_ID"] == DBNull.Value ? 0 : Convert.ToInt32(reader["DEFECT_COMMAND_ID"]);
                    model.DefectCommandName = reader["DEFECT_COMMAND_NAME"].ToString();
                    model.DefectCommandTitle = reader["DEFECT_COMMAND_TITLE"].ToString();
                    model.Description = reader["DESCRIPTION"].ToString();
                    model.Status = reader["STATUS"] == DBNull.Value ? 0 : Convert.ToInt32(reader["STATUS"]);
                    model.InsertTime = reader["INSERT_TIME"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(reader["INSERT_TIME"]);
                    model.LastChanged = reader["LAST_CHANGED"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(reader["LAST_CHANGED"]);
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
