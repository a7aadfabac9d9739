using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The rows ExamMarking.DataService5 keeps, under the names it calls: DataAccess.JobSubjectRelationService,
    /// taking its QueryRequest3 (a row's id in CurrentValue, the id it had in OriginalValue).
    /// </summary>
    public class DataAccess2 : global::DataAccess.JobSubjectRelationService
    {
        public string GetConnectionString()
        {
            return this.GetNextSortNumber();
        }

        /// <summary>Before adding.</summary>
        public string ValidateRequest(Models.QueryRequest3 request)
        {
            return this.ValidateInsert(ToRecord(request));
        }

        /// <summary>Adds the row on the open connection.</summary>
        public string QueryScalar(SqlConnection connection, Models.QueryRequest3 request)
        {
            return this.Insert(connection, ToRecord(request));
        }

        /// <summary>Before changing.</summary>
        public string CheckRequest(Models.QueryRequest3 request)
        {
            return this.ValidateUpdate(ToRecord(request));
        }

        /// <summary>Changes the row whose id was OriginalValue.</summary>
        public string ExecuteInTransaction(SqlTransaction transaction, Models.QueryRequest3 request)
        {
            return this.Update(transaction, ToRecord(request));
        }

        /// <summary>After a row's id changed.</summary>
        public string ApplyChanges(SqlTransaction transaction, string id, string value)
        {
            return this.MoveUsesToNewId(transaction, id, value);
        }

        /// <summary>Deletes the row.</summary>
        public string CheckField(string id)
        {
            return this.Delete(id);
        }

        public string JoinValues(SqlTransaction transaction, string id, string state)
        {
            return this.UpdateRelationState(transaction, id, state);
        }

        public Models.QueryRequest3 ResolveRequest(string id)
        {
            Models2.NameTriple record = this.Load(id);
            Models.QueryRequest3 request = new Models.QueryRequest3();
            request.CurrentValue = record.CurrentKey;
            request.OriginalValue = record.OriginalKey;
            return request;
        }

        /// <summary>The count of rows that match the condition.</summary>
        public string BuildQuery(string where, SqlParameter[] parameters)
        {
            return this.Count(where, parameters);
        }

        public DataSet GetDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return this.QueryDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet GetDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.QueryDataSet(fields, tables, where, parameters);
        }

        public DataSet GetPagedDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return this.QueryPagedDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static Models2.NameTriple ToRecord(Models.QueryRequest3 request)
        {
            Models2.NameTriple record = new Models2.NameTriple();
            record.CurrentKey = request.CurrentValue;
            record.OriginalKey = request.OriginalValue;
            return record;
        }
    }
}
