using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace UserDataAccess
{
    /// <summary>
    /// The members of ArticleRepository that its other parts and the interface sign-in (ExamMarking.PageService)
    /// call and no part held: adding a user row to SNS_User, finding a user by code, and the user's groups.
    /// </summary>
    public partial class ArticleRepository
    {
        /// <summary>Adds the user on the open connection; returns the new UserID, or the error message.</summary>
        public string Insert(SqlConnection connection, Models.UserContext user)
        {
            SqlParameter[] parameters;
            string sql = BuildInsertUserSql(user, out parameters);
            object result = App.Data2.SqlHelper.ExecuteScalar(connection, CommandType.Text, sql, parameters);
            return result == null ? "" : result.ToString();
        }

        /// <summary>Adds the user within the transaction; returns the new UserID, or the error message.</summary>
        public string Insert(SqlTransaction transaction, Models.UserContext user)
        {
            SqlParameter[] parameters;
            string sql = BuildInsertUserSql(user, out parameters);
            object result = App.Data2.SqlHelper.ExecuteScalar(transaction, CommandType.Text, sql, parameters);
            return result == null ? "" : result.ToString();
        }

        /// <summary>The UserCode of the user whose code is user.LoginName, or "" when there is none.</summary>
        public string GetUserCodeInTransaction(SqlTransaction transaction, Models.UserContext user)
        {
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@UserCode", user.LoginName) };
            object result = App.Data2.SqlHelper.ExecuteScalar(transaction, CommandType.Text, "select UserCode from SNS_User where UserCode=@UserCode", parameters);
            return result == null ? "" : result.ToString();
        }

        /// <summary>
        /// Replaces the groups of previousUserId by the comma separated groupIds, given to userId
        /// (the user data access of DataAccess2 holds these steps).
        /// </summary>
        public string AddUserToGroups(SqlTransaction transaction, string userId, string groupIds, string previousUserId)
        {
            return new global::DataAccess2.SqlBuilder().AddUserToGroups(transaction, userId, groupIds, previousUserId);
        }

        /// <summary>
        /// "insert into SNS_User(...) values(...)" for the values set on user (code LoginName, name RealName,
        /// password, unit), followed by the select of the new UserID.
        /// </summary>
        private static string BuildInsertUserSql(Models.UserContext user, out SqlParameter[] parameters)
        {
            string[,] fields = new string[,] {
                { "UserCode", user.LoginName }, { "UserName", user.RealName }, { "UserPass", user.Password }, { "UnitCode", user.UnitCode } };
            StringBuilder columns = new StringBuilder("insert into SNS_User(");
            StringBuilder values = new StringBuilder(" values(");
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                if (string.IsNullOrEmpty(fields[i, 1]))
                    continue;
                columns.Append(fields[i, 0] + ",");
                values.Append("@" + fields[i, 0] + ",");
                list.Add(new SqlParameter("@" + fields[i, 0], fields[i, 1]));
            }
            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(")");
            values.Append(");select scope_identity()");
            parameters = (SqlParameter[])list.ToArray(typeof(SqlParameter));
            return columns.ToString() + values.ToString();
        }
    }
}
