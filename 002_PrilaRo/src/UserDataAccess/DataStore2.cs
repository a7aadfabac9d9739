using System.Data;
using System.Data.SqlClient;
using App.Data2;
using Models2;

namespace UserDataAccess
{
    /// <summary>
    /// The file box users' relation under the names ExamMarking.SqlDataAccess5 calls (its twin is
    /// DataAccess.DataGateway5): SqlStore, taking its QueryRequest10 (NewKey is the row's id, OldKey the id it had).
    /// </summary>
    public class DataStore2 : SqlStore
    {
        public string GetLastArticleId()
        {
            return base.GetDefaultScalarText();
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.QueryRequest10 request)
        {
            return base.CheckRecordExists(ToRequest(request));
        }

        /// <summary>Adds the row.</summary>
        public string Insert(SqlConnection connection, Models.QueryRequest10 request)
        {
            return base.SaveRecord(connection, ToRequest(request));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.QueryRequest10 request)
        {
            return base.CheckDuplicateRecord(ToRequest(request));
        }

        /// <summary>Changes the row whose id was OldKey.</summary>
        public string Update(SqlTransaction transaction, Models.QueryRequest10 request)
        {
            return base.UpdateRecord(transaction, ToRequest(request));
        }

        /// <summary>Deletes the row.</summary>
        public string Delete(string id)
        {
            return base.DeleteRecord(id);
        }

        public Models.QueryRequest10 Load(string id)
        {
            QueryRequest2 record = base.LoadRecord(id);
            Models.QueryRequest10 request = new Models.QueryRequest10();
            request.OldKey = record.Id;
            request.NewKey = record.Id;
            return request;
        }

        /// <summary>The count of rows that match the condition.</summary>
        public string Count(string where, SqlParameter[] parameters)
        {
            return base.CountRecords(where, parameters);
        }

        public DataSet GetDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return base.FillDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, level);
        }

        public DataSet GetDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return base.FillDataSet(fields, tables, where, parameters);
        }

        public DataSet GetDataSetPaged(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return base.FillPagedDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static QueryRequest2 ToRequest(Models.QueryRequest10 request)
        {
            QueryRequest2 record = new QueryRequest2();
            record.Id = request.NewKey;
            record.IdHide = request.OldKey;
            return record;
        }
    }
}
