// Stand-in for System.Data.OleDb, which Mono does not implement. The Jet (Access) engine can't be
// had here, so the file that the connection string names by "Data Source" is opened as an SQLite
// database through Mono.Data.Sqlite. Only the members that the program calls are here, and
// parameters bind by position, as OLE DB binds them.
namespace System.Data.OleDb
{
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using Mono.Data.Sqlite;

    public enum OleDbType
    {
        Integer = 3
    }

    public class OleDbConnection
    {
        internal SqliteConnection sqlite;

        public string ConnectionString { get; set; }

        /// <summary>
        /// Data Source is taken relative to the working folder. Like Jet, Open fails when the file
        /// is missing instead of making an empty one.
        /// </summary>
        public void Open()
        {
            string datei = Regex.Match(ConnectionString, @"Data Source\s*=\s*([^;]+)").Groups[1].Value.Trim();
            sqlite = new SqliteConnection("Data Source=" + datei + ";FailIfMissing=True");
            sqlite.Open();
        }

        public void Close()
        {
            sqlite.Close();
        }
    }

    public class OleDbParameter
    {
        public object Value { get; set; }
        public OleDbType OleDbType { get; set; }
        public string ParameterName { get; set; }
    }

    public class OleDbParameterCollection
    {
        internal List<OleDbParameter> liste = new List<OleDbParameter>();

        public void Clear()
        {
            liste.Clear();
        }

        public OleDbParameter Add(OleDbParameter parameter)
        {
            liste.Add(parameter);
            return parameter;
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter();
            parameter.ParameterName = parameterName;
            parameter.Value = value;
            return Add(parameter);
        }
    }

    public class OleDbCommand
    {
        private OleDbParameterCollection parameters = new OleDbParameterCollection();
        private OleDbDataReader offenerReader;

        public OleDbConnection Connection { get; set; }
        public string CommandText { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        /// <summary>
        /// Every named placeholder becomes an anonymous one, so the n-th placeholder takes the
        /// n-th parameter whatever the names say. As in OLE DB, the command runs nothing while a
        /// reader it gave is still open.
        /// </summary>
        private SqliteCommand erzeugeBefehl()
        {
            if (offenerReader != null && !offenerReader.IsClosed)
            {
                throw new InvalidOperationException("There is already an open DataReader associated with this Command which must be closed first.");
            }
            SqliteCommand befehl = new SqliteCommand(Regex.Replace(CommandText, @"@\w+", "?"), Connection.sqlite);
            foreach (OleDbParameter parameter in parameters.liste)
            {
                befehl.Parameters.Add(new SqliteParameter(null, parameter.Value ?? DBNull.Value));
            }
            return befehl;
        }

        public OleDbDataReader ExecuteReader()
        {
            offenerReader = new OleDbDataReader(erzeugeBefehl().ExecuteReader());
            return offenerReader;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand befehl = erzeugeBefehl())
            {
                return befehl.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand befehl = erzeugeBefehl())
            {
                return befehl.ExecuteScalar();
            }
        }
    }

    public class OleDbDataReader
    {
        private SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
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

        internal bool IsClosed
        {
            get { return reader.IsClosed; }
        }

        public object GetValue(int ordinal)
        {
            return reader.GetValue(ordinal);
        }

        /// <summary>
        /// A NULL throws InvalidCastException, as it does in OLE DB.
        /// </summary>
        public string GetString(int ordinal)
        {
            return (string)reader.GetValue(ordinal);
        }

        public int GetInt32(int ordinal)
        {
            return Convert.ToInt32(reader.GetValue(ordinal));
        }

        public double GetDouble(int ordinal)
        {
            return Convert.ToDouble(reader.GetValue(ordinal));
        }

        public bool GetBoolean(int ordinal)
        {
            return Convert.ToBoolean(reader.GetValue(ordinal));
        }

        public DateTime GetDateTime(int ordinal)
        {
            return Convert.ToDateTime(reader.GetValue(ordinal));
        }
    }
}
