using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The users of the remote teachings (SNP_RemoteTeachUser, keyed by RemoteTeachUserID; a row joins a
    /// RemoteTeachingID and a UserID) as UserReportGateway keeps them; RemoteTeachUserId is a row's id,
    /// OldRemoteTeachUserId the id it had.
    /// </summary>
    public class UserRepository2 : DataAccess2.TableAccess
    {
        private static readonly string[] Columns = new string[] { "RemoteTeachUserID" };

        public UserRepository2()
            : base("SNP_RemoteTeachUser", "RemoteTeachUserID")
        {
        }

        /// <summary>The next id.</summary>
        public string GetNextRemoteId(SqlTransaction transaction)
        {
            return this.NextValue(transaction, this.KeyColumn);
        }

        /// <summary>Before adding: the id must be free.</summary>
        public string BuildUserSelectSql(SqlTransaction transaction, ItemRecord2 record)
        {
            return this.CheckUnique(this.KeyColumn, record.RemoteTeachUserId, null, "编号已存在。");
        }

        /// <summary>Adds the row.</summary>
        public string BuildInsertUserSql(SqlTransaction transaction, SqlConnection connection, ItemRecord2 record)
        {
            return this.Insert(connection, transaction, Columns, Values(record));
        }

        /// <summary>Adds the row; "" when it was added, else the message.</summary>
        public string BuildUserLoginSql(SqlTransaction transaction, SqlConnection connection, ItemRecord2 record)
        {
            string result = this.Insert(connection, transaction, Columns, Values(record));
            return App.Data.WebHelpers.IsInteger(result) ? "" : result;
        }

        /// <summary>Before changing: the new id must be free unless it is the row's own.</summary>
        public string BuildUserDeleteSql(SqlTransaction transaction, ItemRecord2 record)
        {
            return this.CheckUnique(this.KeyColumn, record.RemoteTeachUserId, record.OldRemoteTeachUserId, "编号已存在。");
        }

        /// <summary>Changes the row whose id it had.</summary>
        public string BuildUpdateUserSql(SqlTransaction transaction, SqlConnection connection, ItemRecord2 record)
        {
            return this.Update(connection, transaction, Columns, Values(record), record.OldRemoteTeachUserId);
        }

        /// <summary>After an id changed: no other table keeps this id, so nothing follows.</summary>
        public string RequireTransaction(SqlTransaction transaction, string id, string value)
        {
            return "";
        }

        /// <summary>Deletes the row.</summary>
        public string ExecuteInTransaction(string id)
        {
            return this.DeleteInTransaction(id);
        }

        /// <summary>Adds the change to the row's state flags.</summary>
        public string UpdateUserState(SqlTransaction transaction, string id, string state)
        {
            return this.ChangeState(transaction, id, state);
        }

        /// <summary>The row; its values stay null when there is none.</summary>
        public ItemRecord2 GetUserByRemoteId(SqlTransaction transaction, string id)
        {
            return ToModel(this.LoadRow(transaction, id));
        }

        /// <summary>The count of rows the condition selects.</summary>
        public string CountUsers(SqlTransaction transaction, string where, SqlParameter[] parameters)
        {
            return this.Count(transaction, where, parameters);
        }

        public DataSet GetUserDataSet(SqlTransaction transaction, string sql, SqlParameter[] parameters)
        {
            return SelectText(transaction, sql, parameters);
        }

        public DataSet GetUserDataSet(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters)
        {
            return Select(transaction, fields, tables, where, parameters);
        }

        public DataSet GetUserDataSet(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy, level);
        }

        public DataSet GetUserDataSet(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters, string orderBy)
        {
            return SelectText(transaction, "select " + fields + " from " + tables + Where(where) + (string.IsNullOrEmpty(orderBy) ? "" : " order by " + orderBy), parameters);
        }

        public DataSet GetPagedUserDataSet(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        /// <summary>The row joining the remote teaching and the user; its values stay null when there is none.</summary>
        public ItemRecord2 GetUserByRemoteIdAndUserId(SqlTransaction transaction, string remoteTeachingId, string userId)
        {
            DataSet dataSet = Select(transaction, "*", this.TableName, "RemoteTeachingID=@RemoteTeachingID and UserID=@UserID",
                new SqlParameter[] { Parameter("@RemoteTeachingID", remoteTeachingId), Parameter("@UserID", userId) });
            return ToModel(dataSet.Tables[0].Rows.Count == 0 ? null : dataSet.Tables[0].Rows[0]);
        }

        private static string[] Values(ItemRecord2 record)
        {
            return new string[] { record.RemoteTeachUserId };
        }

        private static ItemRecord2 ToModel(DataRow row)
        {
            ItemRecord2 record = new ItemRecord2();
            if (row == null)
                return record;
            record.RemoteTeachUserId = Text(row, "RemoteTeachUserID");
            record.OldRemoteTeachUserId = Text(row, "RemoteTeachUserID");
            return record;
        }
    }
}
