using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The users of the remote teachings under the names ExamMarking.ReportDataAccess2 calls:
    /// DataAccess.UserRepository2, taking its ReportRequest (a row's id in OriginalCode, the id it had in
    /// Code, the operator in OrgId).
    /// </summary>
    public class ReportStore : global::DataAccess.UserRepository2
    {
        public string GetNewId(SqlTransaction transaction)
        {
            return this.GetNextRemoteId(transaction);
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(SqlTransaction transaction, Models2.ReportRequest request)
        {
            return this.BuildUserSelectSql(transaction, ToRecord(request));
        }

        /// <summary>Adds the row.</summary>
        public string Insert(SqlTransaction transaction, SqlConnection connection, Models2.ReportRequest request)
        {
            return this.BuildInsertUserSql(transaction, connection, ToRecord(request));
        }

        public string InsertReturningMessage(SqlTransaction transaction, SqlConnection connection, Models2.ReportRequest request)
        {
            return this.BuildUserLoginSql(transaction, connection, ToRecord(request));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(SqlTransaction transaction, Models2.ReportRequest request)
        {
            return this.BuildUserDeleteSql(transaction, ToRecord(request));
        }

        /// <summary>Changes the row whose id was Code.</summary>
        public string Update(SqlTransaction transaction, SqlConnection connection, Models2.ReportRequest request)
        {
            return this.BuildUpdateUserSql(transaction, connection, ToRecord(request));
        }

        /// <summary>After a row's id changed.</summary>
        public string ChangeId(SqlTransaction transaction, string id, string value)
        {
            return this.RequireTransaction(transaction, id, value);
        }

        /// <summary>Deletes the row.</summary>
        public string Delete(string id)
        {
            return this.ExecuteInTransaction(id);
        }

        public Models2.ReportRequest Load(SqlTransaction transaction, string id)
        {
            return ToRequest(this.GetUserByRemoteId(transaction, id));
        }

        public Models2.ReportRequest LoadUserByTeachingId(SqlTransaction transaction, string remoteTeachingId, string userId)
        {
            return ToRequest(this.GetUserByRemoteIdAndUserId(transaction, remoteTeachingId, userId));
        }

        public DataSet ExecuteDataSet(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return this.GetUserDataSet(transaction, fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet ExecuteDataSet(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.GetUserDataSet(transaction, fields, tables, where, parameters);
        }

        public DataSet ExecuteDataSet(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters, string orderBy)
        {
            return this.GetUserDataSet(transaction, fields, tables, where, parameters, orderBy);
        }

        public DataSet ExecuteDataSet(SqlTransaction transaction, string sql, SqlParameter[] parameters)
        {
            return this.GetUserDataSet(transaction, sql, parameters);
        }

        public DataSet ExecutePagedDataSet(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return this.GetPagedUserDataSet(transaction, fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static Models2.ItemRecord2 ToRecord(Models2.ReportRequest request)
        {
            Models2.ItemRecord2 record = new Models2.ItemRecord2();
            record.RemoteTeachUserId = request.OriginalCode;
            record.OldRemoteTeachUserId = request.Code;
            record.OperatorId = request.OrgId;
            return record;
        }

        private static Models2.ReportRequest ToRequest(Models2.ItemRecord2 record)
        {
            Models2.ReportRequest request = new Models2.ReportRequest();
            request.OriginalCode = record.RemoteTeachUserId;
            request.Code = record.OldRemoteTeachUserId;
            request.OrgId = record.OperatorId;
            return request;
        }
    }
}
