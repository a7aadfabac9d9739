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
        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.QueryRequest3 request)
        {
            return base.ValidateInsert(ToRecord(request));
        }

        /// <summary>Adds the row on the open connection.</summary>
        public string Insert(SqlConnection connection, Models.QueryRequest3 request)
        {
            return base.Insert(connection, ToRecord(request));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.QueryRequest3 request)
        {
            return base.ValidateUpdate(ToRecord(request));
        }

        /// <summary>Changes the row whose id was OriginalValue.</summary>
        public string Update(SqlTransaction transaction, Models.QueryRequest3 request)
        {
            return base.Update(transaction, ToRecord(request));
        }

        public string UpdateState(SqlTransaction transaction, string id, string state)
        {
            return base.UpdateRelationState(transaction, id, state);
        }

        public Models.QueryRequest3 Load(string id)
        {
            Models2.NameTriple record = base.Load(id);
            Models.QueryRequest3 request = new Models.QueryRequest3();
            request.CurrentValue = record.CurrentKey;
            request.OriginalValue = record.OriginalKey;
            return request;
        }

        public DataSet GetDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return base.QueryDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet GetDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return base.QueryDataSet(fields, tables, where, parameters);
        }

        public DataSet GetPagedDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return base.QueryPagedDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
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
