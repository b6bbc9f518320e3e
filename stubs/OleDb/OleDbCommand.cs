// Stand-in for the Microsoft Access database engine and its OLE DB provider (System.Data.OleDb),
// which do not exist here. Access SQL is rewritten for SQLite with the few changes it takes.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand
    {
        // Splits SQL into code (even indexes) and 'text', "text" or [name] pieces (odd indexes).
        private static readonly Regex Pieces = new Regex(@"('(?:[^']|'')*'|""(?:[^""]|"""")*""|\[[^\]]*\])");

        public OleDbCommand() : this(null, null)
        {
        }

        public OleDbCommand(string cmdText) : this(cmdText, null)
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
            CommandType = CommandType.Text;
            Parameters = new OleDbParameterCollection();
        }

        public string CommandText { get; set; }

        public CommandType CommandType { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            try
            {
                using (SqliteCommand command = ToSqlite())
                {
                    return command.ExecuteNonQuery();
                }
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e);
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            try
            {
                using (SqliteCommand command = ToSqlite())
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    return new OleDbDataReader(reader);
                }
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e);
            }
        }

        /// <summary>
        /// The SQLite command for this command: CREATE PROCEDURE saves the query, a saved query runs
        /// by its name (CommandType.StoredProcedure or Exec name), and the first parameters fill the
        /// query's parameter markers by position; extra parameters are ignored.
        /// </summary>
        internal SqliteCommand ToSqlite()
        {
            SqliteCommand command = Connection.Sqlite.CreateCommand();
            Match create = Regex.Match(CommandText, @"^\s*CREATE\s+PROCEDURE\s+(\w+)\s+AS\s+(.*?)[\s;]*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (create.Success)
            {
                command.CommandText = "INSERT INTO SavedQuery (Name, Body) VALUES (?, ?)";
                command.Parameters.Add(new SqliteParameter { Value = create.Groups[1].Value });
                command.Parameters.Add(new SqliteParameter { Value = create.Groups[2].Value });
                return command;
            }

            string sql = CommandText;
            Match exec = Regex.Match(sql, @"^\s*Exec\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            if (exec.Success || CommandType == CommandType.StoredProcedure)
            {
                command.CommandText = "SELECT Body FROM SavedQuery WHERE Name = ?";
                command.Parameters.Add(new SqliteParameter { Value = exec.Success ? exec.Groups[1].Value : sql.Trim() });
                sql = command.ExecuteScalar() as string;
                if (sql == null)
                {
                    throw new InvalidOperationException("Cannot find the input table or query '" + command.Parameters[0].Value + "'.");
                }
                command.Parameters.Clear();
            }

            int markers;
            command.CommandText = Translate(sql, out markers);
            for (int i = 0; i < markers && i < Parameters.Items.Count; i++)
            {
                command.Parameters.Add(new SqliteParameter { Value = ToDatabaseValue(Parameters.Items[i].Value ?? DBNull.Value) });
            }
            return command;
        }

        /// <summary>
        /// Access SQL to SQLite outside literals: ?, [@name] and @name become ?; "text" becomes 'text';
        /// &amp; becomes ||; IsNull(x) becomes 'null'=typeof(x); TOP n becomes LIMIT n. IIf, true and
        /// false are SQLite's own; CDate is CDateFunction.
        /// </summary>
        internal static string Translate(string sql, out int markers)
        {
            string[] pieces = Pieces.Split(sql);
            StringBuilder result = new StringBuilder();
            string top = null;
            markers = 0;
            for (int i = 0; i < pieces.Length; i++)
            {
                string piece = pieces[i];
                if (i % 2 == 0)
                {
                    piece = Regex.Replace(piece, @"@\w+", "?").Replace("&", "||");
                    piece = Regex.Replace(piece, @"\bIsNull\s*\(", "'null'=typeof(", RegexOptions.IgnoreCase);
                    Match topMatch = Regex.Match(piece, @"\bTOP\s+(\d+)\s", RegexOptions.IgnoreCase);
                    if (topMatch.Success)
                    {
                        top = topMatch.Groups[1].Value;
                        piece = piece.Remove(topMatch.Index, topMatch.Length);
                    }
                    markers += piece.Split('?').Length - 1;
                }
                else if (piece.StartsWith("\""))
                {
                    piece = "'" + piece.Substring(1, piece.Length - 2).Replace("\"\"", "\"").Replace("'", "''") + "'";
                }
                else if (piece.StartsWith("[@"))
                {
                    piece = "?";
                    markers++;
                }
                result.Append(piece);
            }

            sql = result.ToString().Trim().TrimEnd(';');
            return top == null ? sql : sql + " LIMIT " + top;
        }

        /// <summary>
        /// Dates are stored as text that sorts and compares in date order, and read back as DateTime.
        /// </summary>
        internal static object ToDatabaseValue(object value)
        {
            return value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : value;
        }
    }

    /// <summary>
    /// The provider's error for a failed command; a missing table gets the engine's own message.
    /// </summary>
    public class OleDbException : System.Data.Common.DbException
    {
        internal OleDbException(SqliteException e)
            : base(Regex.Replace(e.Message, @"(?s).*no such table: (\w+).*",
                "The Microsoft Access database engine cannot find the input table or query '$1'.  Make sure it exists and that its name is spelled correctly."), e)
        {
        }
    }

    public class OleDbParameter
    {
        public ParameterDirection Direction { get; set; }

        internal object Value;
    }

    public class OleDbParameterCollection
    {
        internal List<OleDbParameter> Items = new List<OleDbParameter>();

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter { Value = value };
            Items.Add(parameter);
            return parameter;
        }

        public void Clear()
        {
            Items.Clear();
        }
    }
}
