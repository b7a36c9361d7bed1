// Stand-in for SQL Server, which does not run here: System.Data.SqlClient's connection, command,
// reader and adapter, with the members the program calls, on SQLite (Mono.Data.Sqlite). The
// catalog of the connection string ("Initial Catalog" or "Database") names the file
// $SQLSERVER_DATA/<catalog>.db; a missing file fails to open, as a missing database does. The
// T-SQL that the program sends is rewritten into SQLite's dialect by TSql.
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection : IDisposable
    {
        internal readonly SqliteConnection sqlite;
        private readonly string catalog = "";
        private readonly string file;

        static SqlConnection()
        {
            SqliteFunction.RegisterFunction(typeof(TSql.Plus));
            SqliteFunction.RegisterFunction(typeof(TSql.Convert));
            SqliteFunction.RegisterFunction(typeof(TSql.Stuff));
        }

        public SqlConnection(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                string[] pair = part.Split(new[] { '=' }, 2);
                string key = pair[0].Trim().ToLowerInvariant();
                if (pair.Length == 2 && (key == "initial catalog" || key == "database"))
                {
                    catalog = pair[1].Trim();
                }
            }
            file = Path.Combine(Environment.GetEnvironmentVariable("SQLSERVER_DATA") ?? ".", catalog + ".db");
            sqlite = new SqliteConnection("Data Source=" + file);
        }

        public ConnectionState State => sqlite.State;

        public void Open()
        {
            if (!File.Exists(file))
            {
                throw new Exception("Cannot open database \"" + catalog + "\" requested by the login. The login failed.");
            }
            if (sqlite.State != ConnectionState.Open)
            {
                sqlite.Open();
            }
        }

        public void Close()
        {
            sqlite.Close();
        }

        public void Dispose()
        {
            sqlite.Dispose();
        }
    }

    public class SqlCommand
    {
        internal readonly SqliteCommand sqlite;
        internal readonly SqlConnection connection;

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            sqlite = new SqliteCommand(TSql.Rewrite(cmdText), connection.sqlite);
            this.connection = connection;
        }

        public SqliteParameterCollection Parameters => sqlite.Parameters;

        public int ExecuteNonQuery()
        {
            return sqlite.ExecuteNonQuery();
        }

        public SqlDataReader ExecuteReader()
        {
            return new SqlDataReader(sqlite.ExecuteReader());
        }
    }

    public class SqlDataReader
    {
        private readonly SqliteDataReader reader;

        internal SqlDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public object this[string name] => reader[name];

        public bool Read()
        {
            return reader.Read();
        }
    }

    public class SqlDataAdapter
    {
        private readonly SqlCommand command;
        private readonly SqlConnection connection;

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            command = selectCommand;
            connection = selectCommand.connection;
        }

        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
            : this(new SqlCommand(selectCommandText, selectConnection))
        {
        }

        /// <summary>Opens a closed connection for the fill and closes it again, as SQL Server's does.</summary>
        public int Fill(DataTable dataTable)
        {
            bool mo = connection.State != ConnectionState.Open;
            if (mo)
            {
                connection.Open();
            }
            try
            {
                return new SqliteDataAdapter(command.sqlite).Fill(dataTable);
            }
            finally
            {
                if (mo)
                {
                    connection.Close();
                }
            }
        }
    }
}
