// Stand-in for System.Data.OleDb.OleDbCommand (Mono has no OLE DB): runs the Access SQL on SQLite.
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed class OleDbCommand
    {
        private const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        private readonly OleDbConnection connection;

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            this.connection = connection;
            Parameters = new List<OleDbParameter>();
        }

        public string CommandText { get; set; }

        public CommandType CommandType { get; set; }

        public List<OleDbParameter> Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = Build())
            {
                return command.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = Build())
            {
                return command.ExecuteScalar();
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand command = Build();
            return new OleDbDataReader(command, command.ExecuteReader());
        }

        /// <summary>
        /// Translates the Access forms and binds the values in order, as OLE DB does.
        /// </summary>
        private SqliteCommand Build()
        {
            SqliteCommand command = new SqliteCommand(Translate(CommandText), connection.Connection);
            foreach (OleDbParameter parameter in Parameters)
            {
                object value = parameter.Value;
                if (value == null)
                    value = DBNull.Value;
                else if (value is DateTime)
                    value = ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
                else if (value is bool)
                    value = (bool)value ? 1 : 0;
                else if (value is decimal)
                    value = (double)(decimal)value;
                command.Parameters.Add(new SqliteParameter { Value = value });
            }
            return command;
        }

        /// <summary>
        /// Outside quoted text: now(), top N, #date#, cint(), + between columns and @name placeholders.
        /// </summary>
        internal static string Translate(string sql)
        {
            string limit = string.Empty;
            string[] parts = Regex.Split(sql, "('[^']*')");
            for (int i = 0; i < parts.Length; i += 2)
            {
                string part = parts[i];
                part = Regex.Replace(part, @"#([^#]*)#", m => "'" + DateTime.Parse(m.Groups[1].Value, CultureInfo.CurrentCulture).ToString(DateFormat, CultureInfo.InvariantCulture) + "'");
                part = Regex.Replace(part, @"\bnow\(\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
                part = Regex.Replace(part, @"\bcint\(([^()]*)\)", "CAST($1 AS INTEGER)", RegexOptions.IgnoreCase);
                part = Regex.Replace(part, @"\bselect\s+top\s+(\d+)\s", m => { limit = " limit " + m.Groups[1].Value; return "select "; }, RegexOptions.IgnoreCase);
                part = Regex.Replace(part, @"(?<=[A-Za-z_]\w*)\s*\+\s*(?=[A-Za-z_])", "||");
                part = Regex.Replace(part, @"@\w+", "?");
                parts[i] = part;
            }
            return string.Concat(parts) + limit;
        }
    }
}
