using System.Data;
using System.Data.SqlClient;
using System.Web;
using App.Data2;

namespace PrilaRo.DAL
{
    /// <summary>
    /// Writes the user operation log (table Log_UserOperator, which PrilaRo.BLL.UserOperatorBLL lists).
    /// </summary>
    public static class UserOperatorDAL
    {
        /// <summary>
        /// Adds one log row for the module with the text given, by the signed-in user where there is
        /// one: in the transaction given, else on the connection given, else on a connection of its own.
        /// </summary>
        public static void Add(SqlTransaction trans, SqlConnection conn, string moduleId, string content)
        {
            const string sql = "insert into Log_UserOperator (UserCode, ModuleID, OperatorTime, OperatorContent, StateID)"
                + " values (@UserCode, @ModuleID, getdate(), @OperatorContent, 0)";
            SqlParameter[] parameters =
            {
                new SqlParameter("@UserCode", (object)UserCode() ?? System.DBNull.Value),
                new SqlParameter("@ModuleID", moduleId),
                new SqlParameter("@OperatorContent", content),
            };
            if (trans != null)
                SqlHelper.ExecuteNonQuery(trans, CommandType.Text, sql, parameters);
            else if (conn != null)
                SqlHelper.ExecuteNonQuery(conn, CommandType.Text, sql, parameters);
            else
                SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        static string UserCode()
        {
            HttpContext context = HttpContext.Current;
            if (context == null || context.Session == null)
                return null;
            string sessionPath = System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")];
            Models.UserContext user = context.Session[sessionPath] as Models.UserContext;
            return user == null ? null : user.UserCode;
        }
    }
}
