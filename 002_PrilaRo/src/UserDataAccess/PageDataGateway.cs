using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The pages the users visited, under the names ExamMarking.PageRepository calls:
    /// DataAccess.UserVisitRepository, taking its PageRequest (a row's id in OldSortNum, the id it had in
    /// NewSortNum).
    /// </summary>
    public class PageDataGateway : global::DataAccess.UserVisitRepository
    {
        public string GetNewId(SqlTransaction transaction)
        {
            return this.GetNextVisitPageId(transaction);
        }

        /// <summary>Adds the visit on the connection or within the transaction.</summary>
        public string Insert(SqlTransaction transaction, SqlConnection connection, Models.PageRequest request)
        {
            return this.SaveUserVisitPage(transaction, connection, ToRecord(request));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(SqlTransaction transaction, Models.PageRequest request)
        {
            return this.ValidateUpdate(transaction, ToRecord(request));
        }

        /// <summary>Changes the visit whose id was NewSortNum.</summary>
        public string Update(SqlTransaction transaction, SqlConnection connection, Models.PageRequest request)
        {
            return this.UpdateUserVisitPage(transaction, connection, ToRecord(request));
        }

        /// <summary>Deletes the visit.</summary>
        public string Delete(string id)
        {
            return this.RemoveUserVisitPage(id);
        }

        public Models.PageRequest Load(SqlTransaction transaction, string id)
        {
            Models2.ContactRecord2 record = this.GetUserVisitPage(transaction, id);
            Models.PageRequest request = new Models.PageRequest();
            request.OldSortNum = record.KeyID;
            request.NewSortNum = record.OldName;
            request.UserCode = record.UserCode;
            request.PageName = record.PageName;
            request.InTime = record.InTime;
            request.LastTime = record.LastTime;
            request.RequestCount = record.RequestCount;
            request.VisitIP = record.VisitIP;
            return request;
        }

        /// <summary>The count of visits that match the condition.</summary>
        public string CountVisits(SqlTransaction transaction, string where, SqlParameter[] parameters)
        {
            return this.CountUserVisitPages(transaction, where, parameters);
        }

        public DataSet QueryPages(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return this.FetchUserVisitPageData(transaction, fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet QueryPages(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.FetchUserVisitPageData(transaction, fields, tables, where, parameters);
        }

        public DataSet QueryPages(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters, string orderBy)
        {
            return this.FetchUserVisitPageData(transaction, fields, tables, where, parameters, orderBy);
        }

        public DataSet QueryPages(SqlTransaction transaction, string sql, SqlParameter[] parameters)
        {
            return this.FetchUserVisitPageData(transaction, sql, parameters);
        }

        public DataSet QueryPagesWithFilter(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return this.FetchPagedUserVisitPages(transaction, fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static Models2.ContactRecord2 ToRecord(Models.PageRequest request)
        {
            Models2.ContactRecord2 record = new Models2.ContactRecord2();
            record.KeyID = request.OldSortNum;
            record.OldName = request.NewSortNum;
            record.UserCode = request.UserCode;
            record.PageName = request.PageName;
            record.InTime = request.InTime;
            record.LastTime = request.LastTime;
            record.RequestCount = request.RequestCount;
            record.VisitIP = request.VisitIP;
            return record;
        }
    }
}
