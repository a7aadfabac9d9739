using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The rows ExamMarking.SqlGateway keeps, under the names it calls: DataAccess.RecordRepository, taking
    /// its RequestContext (a row's id in Id, the id it had in OriginalId, the user in LoginName).
    /// </summary>
    public class QueryExecutor : global::DataAccess.RecordRepository
    {
        public string GetNextSortNumber()
        {
            return this.RunEmptyScalar();
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.RequestContext request)
        {
            return this.CheckIdUnused(ToRecord(request));
        }

        /// <summary>Adds the row on the open connection.</summary>
        public string Insert(SqlConnection connection, Models.RequestContext request)
        {
            return this.SaveRecord(connection, ToRecord(request));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.RequestContext request)
        {
            return this.ValidateUniqueKeys(ToRecord(request));
        }

        /// <summary>Changes the row whose id was OriginalId.</summary>
        public string Update(SqlTransaction transaction, Models.RequestContext request)
        {
            return this.UpdateRecord(transaction, ToRecord(request));
        }

        /// <summary>After a row's id changed.</summary>
        public string ChangeId(SqlTransaction transaction, string id, string value)
        {
            return this.ValidateSlot(transaction, id, value);
        }

        /// <summary>Deletes the row.</summary>
        public string Delete(string id)
        {
            return this.DeleteRecord(id);
        }

        public Models.RequestContext Load(string id)
        {
            Models2.RecordInfo record = this.LoadRecord(id);
            Models.RequestContext request = new Models.RequestContext();
            request.Id = record.Id;
            request.OriginalId = record.OriginalId;
            request.LoginName = record.DatabaseName;
            return request;
        }

        /// <summary>The count of rows that match the condition.</summary>
        public string Count(string where, SqlParameter[] parameters)
        {
            return this.CountRecords(where, parameters);
        }

        public DataSet LoadDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return this.QueryDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet LoadDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.QueryDataSet(fields, tables, where, parameters);
        }

        public DataSet LoadFilteredDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return this.QueryPagedDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static Models2.RecordInfo ToRecord(Models.RequestContext request)
        {
            Models2.RecordInfo record = new Models2.RecordInfo();
            record.Id = request.Id;
            record.OriginalId = request.OriginalId;
            record.DatabaseName = request.LoginName;
            return record;
        }
    }
}
