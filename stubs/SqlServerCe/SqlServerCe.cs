// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which no registry serves and which
// has no engine on Linux. It holds only the members DBManager calls and hands each call on to
// SQLite through Mono's Mono.Data.Sqlite, so DBManager's SQL runs as it is written.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection
    {
        internal readonly SqliteConnection connection = new SqliteConnection();

        public string ConnectionString
        {
            get { return connection.ConnectionString; }
            set { connection.ConnectionString = value; }
        }

        public void Open()
        {
            // Opening a missing database file creates an empty SQLite file here, so later queries
            // fail with "no such table". SQL Server Compact instead throws on Open when the file
            // cannot be found.
            connection.Open();
        }

        public void Close()
        {
            connection.Close();
        }
    }

    public class SqlCeCommand : IDisposable
    {
        private readonly SqliteCommand command;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            command = new SqliteCommand(commandText, connection.connection);
            Parameters = new SqlCeParameterCollection(command.Parameters);
        }

        public SqlCeParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
        }

        public SqlCeDataReader ExecuteReader()
        {
            return new SqlCeDataReader(command.ExecuteReader());
        }

        public void Dispose()
        {
            command.Dispose();
        }
    }

    public class SqlCeParameterCollection
    {
        private readonly SqliteParameterCollection parameters;

        internal SqlCeParameterCollection(SqliteParameterCollection parameters)
        {
            this.parameters = parameters;
        }

        public void AddWithValue(string parameterName, object value)
        {
            parameters.AddWithValue(parameterName, value);
        }

        public void Clear()
        {
            parameters.Clear();
        }
    }

    public class SqlCeDataReader
    {
        private readonly SqliteDataReader reader;

        internal SqlCeDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool Read()
        {
            return reader.Read();
        }

        public void Close()
        {
            reader.Close();
        }

        public int GetInt32(int i)
        {
            return reader.GetInt32(i);
        }

        public short GetInt16(int i)
        {
            return reader.GetInt16(i);
        }

        public bool GetBoolean(int i)
        {
            return reader.GetBoolean(i);
        }

        public double GetDouble(int i)
        {
            return reader.GetDouble(i);
        }

        public string GetString(int i)
        {
            return reader.GetString(i);
        }
    }
}
