using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DataAccess2
{
    /// <summary>
    /// The members of SqlBuilder that its other parts and its callers use and no part held: adding and
    /// changing a user row of SNS_User, counting and listing users, and the user's marking question types.
    /// </summary>
    public partial class SqlBuilder
    {
        /// <summary>
        /// Adds the user on the open connection; returns the new UserID, or the error message.
        /// </summary>
        public string Insert(SqlConnection connection, Models3.UserInfo userInfo)
        {
            SqlParameter[] parameters;
            string sql = BuildInsertUserSql(userInfo, out parameters);
            object result = DataLayer.SqlHelper.ExecuteScalar(connection, CommandType.Text, sql, parameters);
            return result == null ? "" : result.ToString();
        }

        /// <summary>
        /// Adds the user within the transaction; returns the new UserID, or the error message.
        /// </summary>
        public string Insert(SqlTransaction transaction, Models3.UserInfo userInfo)
        {
            SqlParameter[] parameters;
            string sql = BuildInsertUserSql(userInfo, out parameters);
            object result = DataLayer.SqlHelper.ExecuteScalar(transaction, CommandType.Text, sql, parameters);
            return result == null ? "" : result.ToString();
        }

        /// <summary>
        /// Changes the user whose UserID was OldUserID to the values set on userInfo; a null or empty
        /// value leaves its column as it is. Returns "" when one row changed.
        /// </summary>
        public string Update(SqlTransaction transaction, Models3.UserInfo userInfo)
        {
            StringBuilder sql = new StringBuilder("update SNS_User set ");
            System.Collections.ArrayList parameters = new System.Collections.ArrayList();
            AppendUserColumns(userInfo, sql, null, parameters, true);
            if (parameters.Count == 0)
                return "";
            sql.Remove(sql.Length - 1, 1);
            sql.Append(" where UserID=@OldUserID");
            parameters.Add(new SqlParameter("@OldUserID", string.IsNullOrEmpty(userInfo.OldUserID) ? userInfo.UserID : userInfo.OldUserID));
            int affected = DataLayer.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(),
                (SqlParameter[])parameters.ToArray(typeof(SqlParameter)));
            if (affected == 1)
                return "";
            return "用户不存在：" + userInfo.UserID;
        }

        public string CountUsers(string condition, SqlParameter[] parameters)
        {
            string sql = "select count(*) from SNS_User" + (string.IsNullOrEmpty(condition) ? "" : " where " + condition);
            return DataLayer.SqlHelper.ExecuteScalar(DataLayer.SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters).ToString();
        }

        public string CountUsersInTransaction(SqlTransaction transaction, string condition, SqlParameter[] parameters)
        {
            string sql = "select count(*) from SNS_User" + (string.IsNullOrEmpty(condition) ? "" : " where " + condition);
            return DataLayer.SqlHelper.ExecuteScalar(transaction, CommandType.Text, sql, parameters).ToString();
        }

        public DataSet QueryFilteredDataSet(string fields, string table, string condition, SqlParameter[] parameters)
        {
            string sql = "select " + fields + " from " + table + (string.IsNullOrEmpty(condition) ? "" : " where " + condition);
            return DataLayer.SqlHelper.ExecuteDataSet(DataLayer.SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// Replaces the marking question types of previousUserId by the comma separated questionTypeIds,
        /// given to userId (the same steps as AddUserToGroups and AddUserToJobs).
        /// </summary>
        public string ReplaceUserMarkingTypes(SqlTransaction transaction, string userId, string questionTypeIds, string previousUserId)
        {
            string returnvalues = ClearUserMarkingTypes(transaction, previousUserId);
            if (!string.IsNullOrEmpty(returnvalues))
                return returnvalues;
            if (string.IsNullOrEmpty(questionTypeIds))
                return "";
            string[] ids = questionTypeIds.Split(',');
            UserMarkingQuestionTypeRepository repository = new UserMarkingQuestionTypeRepository();
            for (int i = 0; i < ids.Length; i++)
            {
                if (ids[i].Length == 0)
                    continue;
                Models2.TextPair item = new Models2.TextPair();
                item.QuestionTypeID = ids[i];
                item.UserID = userId;
                repository.SaveQuestionType(transaction, item);
            }
            return "";
        }

        private static string BuildInsertUserSql(Models3.UserInfo userInfo, out SqlParameter[] parameters)
        {
            StringBuilder columns = new StringBuilder("insert into SNS_User(");
            StringBuilder values = new StringBuilder(" values(");
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            AppendUserColumns(userInfo, columns, values, list, false);
            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(")");
            values.Append(");select scope_identity()");
            parameters = (SqlParameter[])list.ToArray(typeof(SqlParameter));
            return columns.ToString() + values.ToString();
        }

        /// <summary>
        /// Appends "Column," (insert, values gets "@Column,") or "Column=@Column," (update) for each
        /// SNS_User column whose value is set (not null or empty) on userInfo.
        /// </summary>
        private static void AppendUserColumns(Models3.UserInfo userInfo, StringBuilder columns, StringBuilder values,
            System.Collections.ArrayList parameters, bool update)
        {
            string password = userInfo.UserPass == null ? userInfo.Password : userInfo.UserPass;
            string[,] fields = new string[,] {
                { "UserCode", userInfo.UserCode }, { "UserName", userInfo.UserName }, { "UserPass", password },
                { "UnitCode", userInfo.UnitCode }, { "PositionID", userInfo.PositionID }, { "StateID", userInfo.StateID },
                { "MemberLevelID", userInfo.MemberLevelID }, { "UserLevelID", userInfo.UserLevelID },
                { "OperatorLevelID", userInfo.OperatorLevelID }, { "BirthDay", userInfo.BirthDay },
                { "PhotoPath", userInfo.PhotoPath }, { "NetMoneyAll", userInfo.NetMoneyAll },
                { "NetMoneyCost", userInfo.NetMoneyCost }, { "NetMoney", userInfo.NetMoney }, { "InTime", userInfo.InTime },
                { "HandImage", userInfo.HandImage }, { "ForbidIP", userInfo.ForbidIP }, { "IdenCard", userInfo.IdenCard } };
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                string value = fields[i, 1];
                if (string.IsNullOrEmpty(value))
                    continue;
                if (update)
                {
                    columns.Append(fields[i, 0] + "=@" + fields[i, 0] + ",");
                }
                else
                {
                    columns.Append(fields[i, 0] + ",");
                    values.Append("@" + fields[i, 0] + ",");
                }
                parameters.Add(new SqlParameter("@" + fields[i, 0], value));
            }
        }
    }
}
