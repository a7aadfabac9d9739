using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The rows ExamMarking.DataGateway2 keeps, under the names it calls: DataAccess2.DatabaseHelper, taking
    /// its RequestInfo (a row's code in NewId, the code it had in OldId, the user's scope in UserId).
    /// </summary>
    public class DataAccess : global::DataAccess2.DatabaseHelper
    {
        public string GetConnectionString()
        {
            return this.GetNextSortNumber();
        }

        /// <summary>Before adding.</summary>
        public string ValidateQuery(Models.RequestInfo request)
        {
            return this.ValidateInsert(ToRecord(request));
        }

        /// <summary>Adds the row on the open connection.</summary>
        public string ExecuteQuery(SqlConnection connection, Models.RequestInfo request)
        {
            return this.Insert(connection, ToRecord(request));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.RequestInfo request)
        {
            return this.ValidateUpdate(ToRecord(request));
        }

        /// <summary>Changes the row whose code was OldId.</summary>
        public string ExecuteInTransaction(SqlTransaction transaction, Models.RequestInfo request)
        {
            return this.Update(transaction, ToRecord(request));
        }

        /// <summary>After a row's code changed.</summary>
        public string UpdateKey(SqlTransaction transaction, string id, string value)
        {
            return this.ChangeIdReferences(transaction, id, value);
        }

        /// <summary>Deletes the row.</summary>
        public string QuoteIdentifier(string id)
        {
            return this.Delete(id);
        }

        public string ExecuteSplitAndJoin(SqlTransaction transaction, string id, string state)
        {
            return this.UpdateRecordState(transaction, id, state);
        }

        public Models.RequestInfo BuildRequest(string id)
        {
            Models2.SummaryRecord record = this.Load(id);
            Models.RequestInfo request = new Models.RequestInfo();
            request.NewId = record.NewCode;
            request.OldId = record.OldCode;
            request.UserId = record.ScopeCode;
            return request;
        }

        /// <summary>The count of rows that match the condition.</summary>
        public string ExecuteScalarText(string where, SqlParameter[] parameters)
        {
            return this.Count(where, parameters);
        }

        public DataSet Fill(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return this.FillPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet Fill(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.FillDataSet(fields, tables, where, parameters);
        }

        public DataSet FillPaged(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return this.FillPageOrdered(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static Models2.SummaryRecord ToRecord(Models.RequestInfo request)
        {
            Models2.SummaryRecord record = new Models2.SummaryRecord();
            record.NewCode = request.NewId;
            record.OldCode = request.OldId;
            record.ScopeCode = request.UserId;
            return record;
        }
    }
}
