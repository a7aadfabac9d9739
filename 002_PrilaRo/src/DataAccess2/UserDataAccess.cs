using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess2
{
    /// <summary>
    /// The repository of the course class viewers under the name DataAccess.DatabaseService gives it:
    /// UserDataAccess.SqlHelper2 (the only one whose SQL uses the row alias DatabaseService's condition
    /// does), with the members DatabaseService calls, which take its SessionToken (TargetId is the row's id,
    /// SourceId the id it had, GroupId the course class, Account the user).
    /// </summary>
    public class UserDataAccess : global::UserDataAccess.SqlHelper2
    {
        public string GetNextSortNumber()
        {
            return this.GetNextSortNum();
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(SessionToken token)
        {
            return this.ValidateUnique(ToRequest(token));
        }

        /// <summary>Adds the row.</summary>
        public string SaveUser(SqlConnection connection, SessionToken token)
        {
            return this.Insert(connection, ToRequest(token));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(SessionToken token)
        {
            return this.ValidateUserPair(ToRequest(token));
        }

        /// <summary>Changes the row whose id was SourceId.</summary>
        public string UpdateUser(SqlTransaction transaction, SessionToken token)
        {
            return this.Update(transaction, ToRequest(token));
        }

        public string NoOpDelete(SqlTransaction transaction, string id, string value)
        {
            return this.ChangeId(transaction, id, value);
        }

        /// <summary>Deletes the row.</summary>
        public string DeleteUser(string id)
        {
            return this.Delete(id);
        }

        public SessionToken FindUser(string id)
        {
            QueryRequest7 request = this.Load(id);
            SessionToken token = new SessionToken();
            token.TargetId = request.ID;
            token.SourceId = request.ID;
            token.GroupId = request.CourseClassID;
            token.Account = request.UserID;
            return token;
        }

        public string QueryScalar(string where, SqlParameter[] parameters)
        {
            return this.Count(where, parameters);
        }

        public DataSet QueryDataSetPaged(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return this.QueryDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data2.Level)level);
        }

        public DataSet QueryDataSetSorted(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy)
        {
            return this.QueryPagedDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static QueryRequest7 ToRequest(SessionToken token)
        {
            QueryRequest7 request = new QueryRequest7();
            request.ID = token.TargetId;
            request.IDHide = token.SourceId;
            request.CourseClassID = token.GroupId;
            request.UserID = token.Account;
            return request;
        }
    }
}
