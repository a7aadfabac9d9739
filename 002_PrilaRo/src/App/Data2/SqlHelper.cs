using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace App.Data2
{
    /// <summary>
    /// The program's data helper over SqlClient. Every connection it makes uses the one connection
    /// string that Web.config names; a command runs on a connection string (a connection of its own,
    /// closed again), on a connection the caller holds (opened for the command if it is closed) or
    /// in a caller's transaction. App.Data.SqlHelper and DataLayer.SqlHelper derive from this class,
    /// so its members are reached under those names too.
    /// </summary>
    public class SqlHelper
    {
        protected SqlHelper()
        {
        }

        #region connection string and connections

        /// <summary>The connection string: the appSettings key the CommUI controls read as well.</summary>
        public static string GetConnectionString()
        {
            return ConfigurationManager.AppSettings[StringUtil.FromBase64Text("QwBvAG4AbgBTAHQAcgA=")];
        }

        public static string GetConnString()
        {
            return GetConnectionString();
        }

        public static string ConnectionString()
        {
            return GetConnectionString();
        }

        public static string ProviderString()
        {
            return GetConnectionString();
        }

        /// <summary>A new connection on the connection string; the caller opens and closes it.</summary>
        public static SqlConnection CreateConnection()
        {
            return new SqlConnection(GetConnectionString());
        }

        public static SqlConnection CreateSqlConnection()
        {
            return CreateConnection();
        }

        public static SqlConnection GetConnection()
        {
            return CreateConnection();
        }

        public static SqlConnection GetConn()
        {
            return CreateConnection();
        }

        public static SqlConnection GetNewConnection()
        {
            return CreateConnection();
        }

        public static SqlConnection GetSqlConnection()
        {
            return CreateConnection();
        }

        public static SqlConnection GetSQLConnection()
        {
            return CreateConnection();
        }

        public static SqlConnection Connection()
        {
            return CreateConnection();
        }

        #endregion

        #region commands

        /// <summary>
        /// Builds the command. Null entries of the parameter array are skipped (callers size arrays
        /// before they know how many they fill), and an input parameter without a value is sent as
        /// NULL. The connection is opened when it is closed; mustCloseConnection tells the caller so.
        /// </summary>
        private static SqlCommand PrepareCommand(SqlConnection connection, SqlTransaction transaction, CommandType commandType, string commandText, SqlParameter[] commandParameters, out bool mustCloseConnection)
        {
            mustCloseConnection = false;
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
                mustCloseConnection = true;
            }
            SqlCommand command = new SqlCommand(commandText, connection);
            command.CommandType = commandType;
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            if (commandParameters != null)
            {
                foreach (SqlParameter parameter in commandParameters)
                {
                    if (parameter == null)
                    {
                        continue;
                    }
                    if ((parameter.Direction == ParameterDirection.Input || parameter.Direction == ParameterDirection.InputOutput) && parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }

        private static int ExecuteNonQuery(SqlConnection connection, SqlTransaction transaction, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            bool mustCloseConnection;
            SqlCommand command = PrepareCommand(connection, transaction, commandType, commandText, commandParameters, out mustCloseConnection);
            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                // Detached, so that the caller can pass the same parameters to the next command.
                command.Parameters.Clear();
                if (mustCloseConnection)
                {
                    connection.Close();
                }
            }
        }

        private static object ExecuteScalar(SqlConnection connection, SqlTransaction transaction, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            bool mustCloseConnection;
            SqlCommand command = PrepareCommand(connection, transaction, commandType, commandText, commandParameters, out mustCloseConnection);
            try
            {
                return command.ExecuteScalar();
            }
            finally
            {
                command.Parameters.Clear();
                if (mustCloseConnection)
                {
                    connection.Close();
                }
            }
        }

        private static DataSet ExecuteDataset(SqlConnection connection, SqlTransaction transaction, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            bool mustCloseConnection;
            SqlCommand command = PrepareCommand(connection, transaction, commandType, commandText, commandParameters, out mustCloseConnection);
            try
            {
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    DataSet dataSet = new DataSet();
                    adapter.Fill(dataSet);
                    return dataSet;
                }
            }
            finally
            {
                command.Parameters.Clear();
                if (mustCloseConnection)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// The reader closes the connection when it is closed if the connection was opened here.
        /// Parameters stay attached while an output parameter waits to be read after the reader.
        /// </summary>
        private static SqlDataReader ExecuteReader(SqlConnection connection, SqlTransaction transaction, CommandType commandType, string commandText, SqlParameter[] commandParameters, bool ownsConnection)
        {
            bool mustCloseConnection;
            SqlCommand command = null;
            try
            {
                command = PrepareCommand(connection, transaction, commandType, commandText, commandParameters, out mustCloseConnection);
                SqlDataReader reader = (ownsConnection || mustCloseConnection)
                    ? command.ExecuteReader(CommandBehavior.CloseConnection)
                    : command.ExecuteReader();
                bool canClear = true;
                foreach (SqlParameter parameter in command.Parameters)
                {
                    if (parameter.Direction != ParameterDirection.Input)
                    {
                        canClear = false;
                    }
                }
                if (canClear)
                {
                    command.Parameters.Clear();
                }
                return reader;
            }
            catch
            {
                if (command != null)
                {
                    command.Parameters.Clear();
                }
                if (ownsConnection)
                {
                    connection.Close();
                }
                throw;
            }
        }

        #endregion

        #region ExecuteNonQuery

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                return ExecuteNonQuery(connection, null, commandType, commandText, commandParameters);
            }
        }

        public static int ExecuteNonQuery(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteNonQuery(connection, null, commandType, commandText, commandParameters);
        }

        public static int ExecuteNonQuery(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteNonQuery(transaction.Connection, transaction, commandType, commandText, commandParameters);
        }

        public static int ExecuteNonquery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteNonQuery(connectionString, commandType, commandText, commandParameters);
        }

        public static int ExecuteNonquery(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteNonQuery(connection, commandType, commandText, commandParameters);
        }

        public static int ExecuteNonquery(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteNonQuery(transaction, commandType, commandText, commandParameters);
        }

        #endregion

        #region ExecuteScalar

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                return ExecuteScalar(connection, null, commandType, commandText, commandParameters);
            }
        }

        public static object ExecuteScalar(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteScalar(connection, null, commandType, commandText, commandParameters);
        }

        public static object ExecuteScalar(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteScalar(transaction.Connection, transaction, commandType, commandText, commandParameters);
        }

        #endregion

        #region ExecuteReader

        public static SqlDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteReader(new SqlConnection(connectionString), null, commandType, commandText, commandParameters, true);
        }

        public static SqlDataReader ExecuteReader(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteReader(connection, null, commandType, commandText, commandParameters, false);
        }

        public static SqlDataReader ExecuteReader(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteReader(transaction.Connection, transaction, commandType, commandText, commandParameters, false);
        }

        #endregion

        #region ExecuteDataset

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                return ExecuteDataset(connection, null, commandType, commandText, commandParameters);
            }
        }

        public static DataSet ExecuteDataset(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteDataset(transaction.Connection, transaction, commandType, commandText, commandParameters);
        }

        public static DataSet ExecuteDataSet(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteDataset(connectionString, commandType, commandText, commandParameters);
        }

        public static DataSet ExecuteDataSet(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteDataset(connection, null, commandType, commandText, commandParameters);
        }

        public static DataSet ExecuteDataSet(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteDataset(transaction, commandType, commandText, commandParameters);
        }

        #endregion
    }
}
