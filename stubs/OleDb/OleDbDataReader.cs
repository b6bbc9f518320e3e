// Stand-in for the Microsoft Access database engine and its OLE DB provider (System.Data.OleDb),
// which do not exist here. Results come from SQLite through Mono.Data.Sqlite.
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Holds all rows of a result, read at once, so that no reader left open keeps the database
    /// locked.
    /// </summary>
    public class OleDbDataReader
    {
        private string[] _names;
        private List<object[]> _rows = new List<object[]>();
        private int _current = -1;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            _names = new string[reader.FieldCount];
            for (int i = 0; i < _names.Length; i++)
            {
                _names[i] = reader.GetName(i);
            }
            while (reader.Read())
            {
                object[] row = new object[_names.Length];
                reader.GetValues(row);
                _rows.Add(row);
            }
        }

        public object this[int ordinal]
        {
            get { return _rows[_current][ordinal]; }
        }

        public object this[string name]
        {
            get { return this[Array.FindIndex(_names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase))]; }
        }

        public bool Read()
        {
            return ++_current < _rows.Count;
        }

        public void Close()
        {
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
            : this(new OleDbCommand(selectCommandText, new OleDbConnection(selectConnectionString)))
        {
        }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return Fill(adapter => adapter.Fill(dataSet, srcTable));
        }

        public int Fill(DataTable dataTable)
        {
            return Fill(adapter => adapter.Fill(dataTable));
        }

        /// <summary>
        /// Opens a closed connection for the fill and closes it again, as the provider does.
        /// </summary>
        private int Fill(Func<SqliteDataAdapter, int> fill)
        {
            bool wasClosed = SelectCommand.Connection.Sqlite.State != ConnectionState.Open;
            if (wasClosed)
            {
                SelectCommand.Connection.Open();
            }
            int rows;
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(SelectCommand.ToSqlite()))
            {
                rows = fill(adapter);
            }
            if (wasClosed)
            {
                SelectCommand.Connection.Close();
            }
            return rows;
        }
    }

    public class OleDbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
        }
    }
}
