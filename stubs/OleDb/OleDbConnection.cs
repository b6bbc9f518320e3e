// Stand-in for the Microsoft Access database engine and its OLE DB provider (System.Data.OleDb),
// which do not exist here. The database file is an SQLite database, reached through Mono.Data.Sqlite.
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Opens the file named by Data Source. A missing file is created and filled by the script of the
    /// same name with the extension .sql, run statement by statement through OleDbCommand.
    /// </summary>
    public class OleDbConnection
    {
        private string _dataSource;
        internal SqliteConnection Sqlite;

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(CDateFunction));
        }

        public OleDbConnection(string connectionString)
        {
            _dataSource = Regex.Match(connectionString, @"Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value;
            Sqlite = new SqliteConnection("Data Source=" + _dataSource);
        }

        public void Open()
        {
            bool isNew = !File.Exists(_dataSource);
            Sqlite.Open();
            if (isNew)
            {
                // Saved queries (CREATE PROCEDURE) are kept here.
                new OleDbCommand("CREATE TABLE SavedQuery (Name TEXT PRIMARY KEY, Body TEXT)", this).ExecuteNonQuery();
                string script = File.ReadAllText(Path.ChangeExtension(_dataSource, ".sql"));
                script = Regex.Replace(script, @"^\s*--.*$", string.Empty, RegexOptions.Multiline);
                foreach (string statement in Regex.Split(script, @";\s*$", RegexOptions.Multiline))
                {
                    if (statement.Trim().Length > 0)
                    {
                        new OleDbCommand(statement, this).ExecuteNonQuery();
                    }
                }
            }
        }

        public void Close()
        {
            Sqlite.Close();
        }
    }

    /// <summary>
    /// Access's CDate: an OLE Automation date number, or a date text in the current culture, to a
    /// date in the form the database stores dates.
    /// </summary>
    [SqliteFunction(Name = "CDate", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class CDateFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            string text = args[0] as string;
            DateTime value = text != null ? DateTime.Parse(text, CultureInfo.CurrentCulture) : DateTime.FromOADate(Convert.ToDouble(args[0]));
            return OleDbCommand.ToDatabaseValue(value);
        }
    }
}
