/*
 * Manages sys_User rows through the OleDbHelp base and can add a missing text column to a table.
 * Create sets STATUS to 1 with now() timestamps and Delete sets it to -1, while the lookup and the
 * search read only rows with status 1. AddColumn checks both names with IsPlainName, reads the
 * table's column set with a one-row query, and runs ALTER TABLE only when the column is absent,
 * closing the connection in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data.OleDb;
using System.Data;
using RalleRo.Core.Search;

namespace RalleRo.Core.Dao.Imp
{
    /// <summary>
    /// 系统用户
    /// </summary>
    internal class SysUserDao : OleDbHelp
    {
        public int CreateSysUser(SysUserInfo info)
        {
            // The placeholder names differ from the column names, which does not matter because
            // OleDb binds by position. The array below must therefore keep the order ID, name,
            // password, salt, USER_CN_NAME.
            string sql = @"insert into sys_User (ID,USER_NAME,USER_PWD,USER_PWD_SALT,STATUS,INSERT_TIME,LAST_CHANGED,USER_CN_NAME) 
                        values 
                        (@ID,@UserName,@UserPwd,@UserPwdSalt,1,now(),now(),@USER_CN_NAME)";

            OleDbParameter[] parameters ={ 
													  new OleDbParameter("@ID",info.ID),
 new OleDbParameter("@UserName",info.Username),
 new OleDbParameter("@UserPwd",info.Userpwd),
 new OleDbParameter("@UserPwdSalt",info.Userpwdsalt),new OleDbParameter("@USER_CN_NAME",info.UserCnName)
										};
            return ExecuteNonQuery(CommandType.Text, sql, parameters);
        }


        public void UpdateSysUser(SysUserInfo info)
        {
            // ID is last in the SQL, so @ID must stay last in the array. STATUS and INSERT_TIME
            // are not changed.
            string sql = @"update sys_User set USER_NAME=@UserName,USER_PWD=@UserPwd,USER_PWD_SALT=@UserPwdSalt,LAST_CHANGED=now(),USER_CN_NAME=@USER_CN_NAME 
                        where ID=@ID";
            OleDbParameter[] parameters = {
													  new OleDbParameter("@UserName",info.Username),
 new OleDbParameter("@UserPwd",info.Userpwd),
 new OleDbParameter("@UserPwdSalt",info.Userpwdsalt),new OleDbParameter("@USER_CN_NAME",info.UserCnName),
 new OleDbParameter("@ID",info.ID)
											};

            ExecuteNonQuery(CommandType.Text, sql, parameters);
        }

        public void DeleteSysUser(int ID)
        {
            string sql = "update sys_User set status=-1 where ID=@ID";
            OleDbParameter[] parameters = { 
                  new OleDbParameter("@ID",ID)
											};
            ExecuteNonQuery(CommandType.Text, sql, parameters);
        }

        public SysUserInfo GetSysUser(string UserName)
        {
            SysUserInfo model = null;
            // Only an active user matches. With none, null is returned, and when several share the
            // name only the first one read is mapped.
            string sql = "select * from sys_User where status=1 and USER_NAME=@USER_NAME";
            OleDbParameter[] parameters = { 
                  new OleDbParameter("@USER_NAME",UserName)
											};
            try
            {
                OleDbDataReader reader = ExecuteReader(CommandType.Text, sql, parameters);
                if (reader.Read())
                {
                    model = GetSysUserInfoFromIDataReader(reader);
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
        /// DBNull numbers and dates become 0 and DateTime.MinValue, and text columns become empty
        /// strings.
        /// </summary>
        private SysUserInfo GetSysUserInfoFromIDataReader(IDataReader dr)
        {
            SysUserInfo model = new SysUserInfo();
            model.ID = dr["ID"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ID"]);
            model.Username = dr["USER_NAME"].ToString();
            model.Userpwd = dr["USER_PWD"].ToString();
            model.Userpwdsalt = dr["USER_PWD_SALT"].ToString();
            model.Status = dr["STATUS"] == DBNull.Value ? 0 : Convert.ToInt32(dr["STATUS"]);
            model.InsertTime = dr["INSERT_TIME"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["INSERT_TIME"]);
            model.LastChanged = dr["LAST_CHANGED"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["LAST_CHANGED"]);
            model.UserCnName = dr["USER_CN_NAME"] == DBNull.Value ? "" : dr["USER_CN_NAME"].ToString();
            return model;
        }
        public IList<SysUserInfo> SearchSysUser(SearchSysUser search)
        {
            string sql = "select * from sys_User where status=1";
            IList<SysUserInfo> modelList = new List<SysUserInfo>();
            try
            {
                OleDbDataReader reader = ExecuteReader(sql);
                while (reader.Read())
                {
                    SysUserInfo model = GetSysUserInfoFromIDataReader(reader);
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


        /// <summary>
        /// Identifiers cannot be passed as OleDb parameters, so both names are concatenated into
        /// the SQL and must first pass IsPlainName. A name that fails makes the method return
        /// without doing anything or reporting it.
        /// </summary>
        public void AddColumn(string TableName, string ColumnName)
        {
            if (!IsPlainName(TableName) || !IsPlainName(ColumnName))
            {
                return;
            }
            // Column presence is checked on the reader's columns, which it has even when the
            // table has no row.
            string sql = "select top 1 * from " + TableName;
            try
            {
                bool haveColumn = true;
                OleDbDataReader reader = ExecuteReader(sql);
                if (!ReaderExists(reader,ColumnName))
                {
                    haveColumn = false;
                }
                reader.Close();

                if (!haveColumn)
                {
                    // The new column is always a varchar(50), whatever data it is meant to hold.
                    sql = "alter table " + TableName + " add column " + ColumnName + " varchar(50)" ;
                    ExecuteNonQuery(sql,false);
                }
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Accepts a non-empty name that starts with a letter or underscore and continues with only
        /// letters, digits or underscores. For example, USER_CN_NAME passes, while "2col", "a b" or
        /// a name with a semicolon fails, so only a single bare identifier reaches the concatenated
        /// SQL.
        /// </summary>
        private static bool IsPlainName(string name)
        {
            return !string.IsNullOrEmpty(name) && Regex.IsMatch(name, @"^[A-Za-z_][A-Za-z0-9_]*$");
        }
    }
}
