using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Threading;

namespace RalleRo.Core
{
    /// <summary>
    /// 数据库访问基类：所有DAO共用一个连接（程序目录下的RalleRo.mdb）。
    /// ExecuteReader leaves the connection open and held by the calling thread until
    /// CloseConnection, so DAO calls from several threads take turns.
    /// </summary>
    public class OleDbHelp
    {
        private static readonly string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalleRo.mdb");

        private static readonly object locker = new object();

        private static OleDbConnection connection;

        private static OleDbCommand CreateCommand(CommandType cmdType, string cmdText, OleDbParameter[] cmdParms)
        {
            if (connection == null)
                connection = new OleDbConnection(connectionString);
            if (connection.State != ConnectionState.Open)
                connection.Open();
            OleDbCommand cmd = new OleDbCommand(cmdText, connection);
            cmd.CommandType = cmdType;
            if (cmdParms != null)
            {
                foreach (OleDbParameter parm in cmdParms)
                    cmd.Parameters.Add(parm);
            }
            return cmd;
        }

        internal static OleDbDataReader ExecuteReader(string sql)
        {
            return ExecuteReader(CommandType.Text, sql, null);
        }

        /// <summary>
        /// The caller closes the reader, then calls CloseConnection.
        /// </summary>
        internal static OleDbDataReader ExecuteReader(CommandType cmdType, string cmdText, OleDbParameter[] cmdParms)
        {
            if (!Monitor.IsEntered(locker))
                Monitor.Enter(locker);
            try
            {
                return CreateCommand(cmdType, cmdText, cmdParms).ExecuteReader();
            }
            catch
            {
                CloseConnection();
                throw;
            }
        }

        internal static int ExecuteNonQuery(CommandType cmdType, string cmdText, OleDbParameter[] cmdParms)
        {
            lock (locker)
            {
                try
                {
                    return CreateCommand(cmdType, cmdText, cmdParms).ExecuteNonQuery();
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// With closeConnection false the connection stays open for the caller's CloseConnection.
        /// </summary>
        public static int ExecuteNonQuery(string sql, bool closeConnection)
        {
            lock (locker)
            {
                try
                {
                    return CreateCommand(CommandType.Text, sql, null).ExecuteNonQuery();
                }
                finally
                {
                    if (closeConnection)
                        connection.Close();
                }
            }
        }

        /// <summary>
        /// The first column of the first row as text; "" when there is no row or the value is NULL.
        /// </summary>
        internal static string ExecuteScalar(CommandType cmdType, string cmdText, OleDbParameter[] cmdParms)
        {
            lock (locker)
            {
                try
                {
                    object value = CreateCommand(cmdType, cmdText, cmdParms).ExecuteScalar();
                    return value == null || value == DBNull.Value ? "" : value.ToString();
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        internal static string ExecuteScalar(string cmdText, OleDbParameter[] cmdParms)
        {
            return ExecuteScalar(CommandType.Text, cmdText, cmdParms);
        }

        /// <summary>
        /// Closes the connection that ExecuteReader left open; a second call does nothing.
        /// </summary>
        public static void CloseConnection()
        {
            if (Monitor.IsEntered(locker))
            {
                if (connection != null)
                    connection.Close();
                Monitor.Exit(locker);
            }
        }

        public static bool ReaderExists(IDataReader dr, string columnName)
        {
            for (int i = 0; i < dr.FieldCount; i++)
            {
                if (dr.GetName(i).Equals(columnName, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }
    }
}
