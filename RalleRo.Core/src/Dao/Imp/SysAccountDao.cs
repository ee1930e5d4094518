/*
 * Loads the account record from sys_Account as a SysAccountInfo. It reads only the first row the
 * query returns, with no status filter, and returns null when the table is empty. The connection
 * is closed in a finally block even if mapping throws.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.Data;
using RalleRo.Core.Search;

namespace RalleRo.Core.Dao.Imp
{
    /// <summary>
    /// 账套信息
    /// </summary>
    public class SysAccountDao : OleDbHelp
    {

        public SysAccountInfo GetModel()
        {
            StringBuilder strSql = new StringBuilder();
            // The column list is explicit, so the mapper below can only read these nine columns; a
            // new field has to be added here as well as there.
            strSql.Append("select ACCOUNT_ID,ACCOUNT_NAME,COMPANY_NAME,INSERT_TIME,LAST_CHANGED,STATUS,EQUIPMENT_NO,SERVER,SYS_USER from sys_Account ");

            SysAccountInfo model = null;
            try
            {
                OleDbDataReader reader = ExecuteReader(strSql.ToString());
                if (reader.Read())
                {
                    model = GetSysAccountInfoFromIDataReader(reader);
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
        /// DBNull numbers and dates become 0 or DateTime.MinValue, and text columns become empty
        /// strings through ToString().
        /// </summary>
        private SysAccountInfo GetSysAccountInfoFromIDataReader(IDataReader dr)
        {
            SysAccountInfo model = new SysAccountInfo();
            model.AccountID = dr["ACCOUNT_ID"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ACCOUNT_ID"]);
            model.AccountName = dr["ACCOUNT_NAME"].ToString();
            model.CompanyName = dr["COMPANY_NAME"].ToString();
            model.EquipmentNo = dr["EQUIPMENT_NO"].ToString();
            model.Status = dr["STATUS"] == DBNull.Value ? 0 : Convert.ToInt32(dr["STATUS"]);
            model.InsertTime = dr["INSERT_TIME"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["INSERT_TIME"]);
            model.LastChanged = dr["LAST_CHANGED"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["LAST_CHANGED"]);
            model.Server = dr["SERVER"].ToString();
            model.SysUser = dr["SYS_USER"].ToString();

            return model;
        }
    }
}
