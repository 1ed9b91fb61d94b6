// Stand-in for SQL Server and its client, System.Data.SqlClient, which can't be had here: only the
// members that this back end calls, handing the work to SQLite through Microsoft.Data.Sqlite.
// Each database (the connection string's Initial Catalog) is one SQLite file beside the running
// program; a Data Source other than this machine can't be reached. A machine with SQL Server uses
// the System.Data.SqlClient package in its place.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// A connection to a database on this machine.
    /// </summary>
    public class SqlConnection : IDisposable
    {
        private static readonly string[] localNames = { ".", "(local)", "localhost", Environment.MachineName };
        private readonly string connectionString;
        internal SqliteConnection Inner;

        public SqlConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void Open()
        {
            DbConnectionStringBuilder settings = new DbConnectionStringBuilder();
            settings.ConnectionString = connectionString;
            object server;
            settings.TryGetValue("Data Source", out server);
            string host = (server ?? "").ToString().Split('\\', ',')[0];
            if (!Array.Exists(localNames, name => name.Equals(host, StringComparison.OrdinalIgnoreCase)))
            {
                throw new InvalidOperationException("The server '" + server + "' was not found or was not accessible.");
            }
            SqliteConnectionStringBuilder file = new SqliteConnectionStringBuilder();
            file.DataSource = Path.Combine(AppContext.BaseDirectory, settings["Initial Catalog"] + ".db");
            Inner = new SqliteConnection(file.ConnectionString);
            Inner.Open();
        }

        public SqlCommand CreateCommand()
        {
            SqlCommand command = new SqlCommand();
            command.Connection = this;
            return command;
        }

        public SqlTransaction BeginTransaction()
        {
            SqlTransaction transaction = new SqlTransaction();
            transaction.Inner = Inner.BeginTransaction();
            return transaction;
        }

        public void Close()
        {
            if (Inner != null)
            {
                Inner.Close();
            }
        }

        public void Dispose()
        {
            if (Inner != null)
            {
                Inner.Dispose();
            }
        }
    }

    /// <summary>
    /// A statement run on its connection. It stays usable after Dispose, as SqlClient's does.
    /// </summary>
    public class SqlCommand : IDisposable
    {
        internal SqlConnection Connection;

        public string CommandText { get; set; }

        public List<SqlParameter> Parameters { get; } = new List<SqlParameter>();

        public SqlTransaction Transaction { get; set; }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = Prepare())
            {
                return command.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = Prepare())
            {
                return command.ExecuteScalar();
            }
        }

        public SqlDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new SqlDataReader(Prepare().ExecuteReader(behavior));
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// The SQLite command for this statement. A parameter whose Value is null is not supplied,
        /// so the statement fails, as on SQL Server; DBNull.Value is NULL.
        /// </summary>
        internal SqliteCommand Prepare()
        {
            SqliteCommand command = Connection.Inner.CreateCommand();
            command.CommandText = ToSqlite(CommandText);
            command.Transaction = Transaction == null ? null : Transaction.Inner;
            foreach (SqlParameter parameter in Parameters)
            {
                if (parameter.Value != null)
                {
                    command.Parameters.AddWithValue(parameter.ParameterName, parameter.Value);
                }
            }
            return command;
        }

        /// <summary>
        /// Turns the T-SQL that this back end uses and SQLite lacks into SQLite: select top N,
        /// SCOPE_IDENTITY() and an IDENTITY(1,1) key.
        /// </summary>
        private static string ToSqlite(string sql)
        {
            Match top = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s", RegexOptions.IgnoreCase);
            if (top.Success)
            {
                sql = "select " + sql.Substring(top.Length) + " limit " + top.Groups[1].Value;
            }
            sql = Regex.Replace(sql, @"SCOPE_IDENTITY\(\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"\w+(\(\d+(,\d+)?\))?\s+IDENTITY\(1,1\)\s+PRIMARY KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
        }
    }

    /// <summary>
    /// A named value of a statement; SQLite takes its type from the value.
    /// </summary>
    public class SqlParameter
    {
        public SqlParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
        }

        public SqlParameter(string parameterName, SqlDbType dbType, int size) : this(parameterName, dbType)
        {
        }

        public string ParameterName { get; }

        public object Value { get; set; }
    }

    public class SqlTransaction
    {
        internal SqliteTransaction Inner;

        public void Commit()
        {
            Inner.Commit();
        }

        public void Rollback()
        {
            Inner.Rollback();
        }
    }

    /// <summary>
    /// The rows of a query, read forward one at a time.
    /// </summary>
    public class SqlDataReader
    {
        private readonly SqliteDataReader reader;

        internal SqlDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool Read()
        {
            return reader.Read();
        }

        public object this[string name]
        {
            get { return reader[name]; }
        }

        public void Close()
        {
            reader.Close();
        }
    }

    /// <summary>
    /// Runs a query on a connection of its own and fills a DataSet with its rows.
    /// </summary>
    public class SqlDataAdapter : IDisposable
    {
        private readonly string selectCommandText;
        private readonly string selectConnectionString;

        public SqlDataAdapter(string selectCommandText, string selectConnectionString)
        {
            this.selectCommandText = selectCommandText;
            this.selectConnectionString = selectConnectionString;
        }

        /// <summary>
        /// Adds a table of the query's rows to ds, each cell as SQLite holds it, and gives the row count.
        /// </summary>
        public int Fill(DataSet ds)
        {
            using (SqlConnection connection = new SqlConnection(selectConnectionString))
            {
                connection.Open();
                SqlCommand command = connection.CreateCommand();
                command.CommandText = selectCommandText;
                using (SqliteDataReader reader = command.Prepare().ExecuteReader())
                {
                    DataTable table = ds.Tables.Add("Table");
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        table.Columns.Add(reader.GetName(i), typeof(object));
                    }
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        table.Rows.Add(values);
                    }
                    return table.Rows.Count;
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
