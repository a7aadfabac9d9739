using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace App.Data2
{
    /// <summary>
    /// The program's data helper over SqlClient: every call opens its own command on the
    /// connection string that Web.config names.
    /// </summary>
    public static class SqlHelper
    {
        public static string GetConnectionString()
        {
            return ConfigurationManager.AppSettings["ConnStr"];
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand(commandText, connection))
                {
                    command.CommandType = commandType;
                    if (parameters != null)
                        command.Parameters.AddRange(parameters);
                    return command.ExecuteScalar();
                }
            }
        }
    }
}
